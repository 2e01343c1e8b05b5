/*
 * Runs the end-class and help dialogs modally and checks their results and layout. For the
 * end-class dialog, it checks what each button returns and how the buttons are laid out without
 * Cancel, both before and after a culture change. For the help dialog, it checks that each link
 * closes the dialog and sets the diagnosis flag, that the help-centre link reaches the system
 * opener (faked through PATH), and that the hotline is looked up per culture. Shared state such as
 * PATH, the culture and the static hotline table is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
            // End gives Yes, keeping the class gives No, and Cancel and the close button both give
            // Cancel.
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
            // false builds the dialog without a Cancel choice.
            EndClassForm form = new EndClassForm(false);
            CultureInfo before = ResourcesManager.CurrentResourcesCulture;
            Modal(form, () =>
            {
                // null means the current culture; each pass repeats the layout checks, so a
                // re-layout after the change must keep them.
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
                    // With both extra buttons hidden, the remaining two sit at 70 and 210 whatever
                    // the text length.
                    Assert.Equal(70, Field<Button>(form, "btnEnd").Left);
                    Assert.Equal(210, Field<Button>(form, "btnNotEnd").Left);
                }
            });
            ResourcesManager.ChangeCulture(before);
        }

        [Fact]
        public void Help_LinksAndCloseButtonCloseTheDialog_HelpCentreLinkReachesTheBrowser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rain-xdg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string opened = Path.Combine(dir, "opened");
            // A fake xdg-open placed first on PATH writes its first argument to a file, so the
            // opened URL can be read back.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                // Only the diagnosis link sets DiagnosisRequired; all three close the dialog with
                // Cancel.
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
                    if (link == "Label3_1")
                    {
                        // The opener runs in its own process, so the file is polled until it has
                        // content.
                        WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0, "xdg-open");
                        Assert.Equal(HelpFormBase.HELP_CENTER_URL, File.ReadAllText(opened).Trim());
                    }
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Help_HotlineFromTeldicForTheCultureElseTheResource_AndHideDiagnosis()
        {
            try
            {
                // Keyed by the current culture name, so the table's number is the one shown.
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
                // No entry for the current culture, so the label falls back to the resource
                // number.
                HelpFormBase.TELDIC = new Dictionary<string, string> { { "xx-XX", "999" } };
                form = new HelpFormBase();
                Modal(form, () => Assert.Equal(Resources.String_HELPTEL, Field<Label>(form, "Label2_2").Text));
            }
            finally
            {
                // The table is static, so it is cleared for other tests.
                HelpFormBase.TELDIC = null;
            }
        }
    }
}
