using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using RainData.Properties;
using Xunit;
using static Rain.Tests.Ui;

namespace Rain.Tests
{
    public class SmallDialogTests
    {
        [Fact]
        public void EndClass_EndKeepAndCloseGiveYesNoCancel()
        {
            foreach (var (button, expected) in new[] { ("btnEnd", DialogResult.Yes), ("btnNotEnd", DialogResult.No), ("btnCancel", DialogResult.Cancel), ("CloseBtn", DialogResult.Cancel) })
            {
                EndClassForm form = new EndClassForm();
                Assert.Equal(expected, Modal(form, () =>
                {
                    Click(Field<Button>(form, button));
                    Assert.Equal(expected, form.DialogResult);
                }));
            }
        }

        [Fact]
        public void EndClass_WithoutCancel_HidesItAndCentresThePairAfterEveryCultureChange()
        {
            EndClassForm form = new EndClassForm(false);
            CultureInfo before = ResourcesManager.CurrentResourcesCulture;
            Modal(form, () =>
            {
                foreach (string culture in new[] { null, "zh-CN" })
                {
                    if (culture != null)
                    {
                        Thread t = new Thread(() => ResourcesManager.ChangeCulture(new CultureInfo(culture)));
                        t.Start();
                        WaitFor(() => !t.IsAlive, "the culture change");
                        Assert.Equal("结束课堂", Field<Button>(form, "btnEnd").Text);
                    }
                    Assert.False(Field<Button>(form, "btnCancel").Visible);
                    Assert.False(Field<Button>(form, "CloseBtn").Visible);
                    Assert.Equal(70, Field<Button>(form, "btnEnd").Left);
                    Assert.Equal(210, Field<Button>(form, "btnNotEnd").Left);
                }
            });
            ResourcesManager.ChangeCulture(before);
        }

        [Fact]
        public void Help_LinksAndCloseButtonCloseTheDialog()
        {
            foreach (var (link, diagnosis) in new[] { ("Label4_1", true), ("Label3_1", false), ("CancelBtn", false) })
            {
                HelpFormBase form = new HelpFormBase();
                bool closed = false;
                form.FormClosing += (s, e) => closed = true;
                Assert.Equal(DialogResult.Cancel, Modal(form, () =>
                {
                    Click(Field<Control>(form, link));
                    Assert.True(closed);
                }));
                Assert.Equal(diagnosis, form.DiagnosisRequired);
            }
        }

        [Fact]
        public void Help_HotlineFromTeldicForTheCultureElseTheResource_AndHideDiagnosis()
        {
            try
            {
                HelpFormBase.TELDIC = new Dictionary<string, string> { { ResourcesManager.CurrentUsedCultureName, "010-1234" } };
                HelpFormBase form = new HelpFormBase();
                Modal(form, () =>
                {
                    Assert.Equal("010-1234", Field<Label>(form, "Label2_2").Text);
                    Assert.True(Field<Label>(form, "Label4_1").Visible);
                    form.HideDiagnosis();
                    Assert.False(Field<Label>(form, "Label4").Visible);
                    Assert.False(Field<Label>(form, "Label4_1").Visible);
                });
                HelpFormBase.TELDIC = new Dictionary<string, string> { { "xx-XX", "999" } };
                form = new HelpFormBase();
                Modal(form, () => Assert.Equal(Resources.String_HELPTEL, Field<Label>(form, "Label2_2").Text));
            }
            finally
            {
                HelpFormBase.TELDIC = null;
            }
        }
    }
}
