/*
 * A help dialog that shows a QR code image, a help phone number, a help center link and a
 * diagnosis link. The image, URL and phone dictionary are static, not readonly, and shared by
 * every instance. On Load, and on each culture change, ApplyResources reloads the localized layout
 * on the UI thread. It then calls SetMinipQRCode, SetTel and SetHelpCenterUrl, so those static
 * values replace whatever the resources placed in the same controls. Clicking the link opens the
 * URL and closes the form. Clicking the diagnosis label sets DiagnosisRequired and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RainData;
using RainUtils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Resources;

namespace Rain
{
    /// <summary>
    /// This form uses only Mobile-layout. Please always do SkinMobile=true in Constructor
    /// </summary>
    public partial class HelpFormBase : RainForms.ShadowForm
    {

        /// <summary>
        /// Used for default
        /// </summary>
        protected internal static DateTime DEFAULT_QRCODE_UPDATED = new DateTime(2018, 5, 5, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Used for default
        /// </summary>
        protected internal static DateTime DEFAULT_URL_UPDATED = new DateTime(2018, 5, 5, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Used for default
        /// </summary>
        protected internal static DateTime DEFAULT_TELDIC_UPDATED = new DateTime(2018, 6, 16, 0, 0, 0, DateTimeKind.Utc);


        /// <summary>
        /// Used for default
        /// </summary>
        protected internal static Image MINIP_QRCODE = RainData.Properties.Resources.minip_qrcode_contact_rain;
        /// <summary>
        /// Used for default
        /// </summary>
        protected internal static string HELP_CENTER_URL = "http://help.example/help";


        protected internal static DateTime QRCODE_UPDATED_AT = default(DateTime);
        protected internal static DateTime URL_UPDATED_AT = default(DateTime);
        protected internal static DateTime TELDIC_UPDATED_AT = default(DateTime);


        /// <summary>
        /// This dic stores other language's phone numbers, key is like "en-US", value is like "01234567890"
        /// </summary>
        protected internal static Dictionary<string, string> TELDIC = null;

        /// <summary>
        /// Set only by the diagnosis label's click handler. A caller can read it after the form
        /// closes to tell that choice apart from the other ways of closing.
        /// </summary>
        public bool DiagnosisRequired = false;

        public HelpFormBase()
        {
            InitializeComponent();

            // The close image is assigned in code. It is set again after each resource pass and
            // toggled on hover.
            CancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;

            // Set after InitializeComponent, as the class summary requires for this mobile-only
            // layout.
            SkinMobile = true;
        }

        private void HelpForm_Paint(object sender, PaintEventArgs e)
        {
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {

        }

        private void CancelBtn_MouseEnter(object sender, EventArgs e)
        {
            CancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog_hover;
        }

        private void CancelBtn_MouseLeave(object sender, EventArgs e)
        {
            CancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
        }

        /// <summary>
        /// This is virtual, so a derived class can replace it. The Load and culture handlers call
        /// it through the override, and Invoke runs it on the UI thread.
        /// </summary>
        internal virtual void ApplyResources()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpFormBase));
                    CultureInfo cul = ResourcesManager.CurrentResourcesCulture;

                    // Suspending the panel and the form and putting the picture box in BeginInit
                    // follow InitializeComponent's order, so the many resource assignments are
                    // laid out once when the matching resume calls run.
                    MainPanel.SuspendLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // CancelBtn
                    // 
                    resources.ApplyResources(this.CancelBtn, "CancelBtn", cul);
                    // 
                    // TipsLabel
                    // 
                    resources.ApplyResources(this.TipsLabel, "TipsLabel", cul);
                    // 
                    // TitleLabel
                    // 
                    resources.ApplyResources(this.TitleLabel, "TitleLabel", cul);
                    // 
                    // MainPanel
                    // 
                    resources.ApplyResources(this.MainPanel, "MainPanel", cul);
                    // 
                    // QRCodePicBox
                    // 
                    resources.ApplyResources(this.QRCodePicBox, "QRCodePicBox", cul);
                    // 
                    // Label4_1
                    // 
                    resources.ApplyResources(this.Label4_1, "Label4_1", cul);
                    // 
                    // Label4
                    // 
                    resources.ApplyResources(this.Label4, "Label4", cul);
                    // 
                    // Label3_1
                    // 
                    resources.ApplyResources(this.Label3_1, "Label3_1", cul);
                    // 
                    // Label3
                    // 
                    resources.ApplyResources(this.Label3, "Label3", cul);
                    // 
                    // Label2_2
                    // 
                    resources.ApplyResources(this.Label2_2, "Label2_2", cul);
                    // 
                    // Label2_1
                    // 
                    resources.ApplyResources(this.Label2_1, "Label2_1", cul);
                    // 
                    // Label2
                    // 
                    resources.ApplyResources(this.Label2, "Label2", cul);
                    // 
                    // Label1
                    // 
                    resources.ApplyResources(this.Label1, "Label1", cul);
                    // 
                    // $this
                    // 
                    resources.ApplyResources(this, "$this", cul);

                    // Puts back the normal close image after the resource pass, the same state the
                    // constructor and MouseLeave leave. This also clears a hover image if the
                    // culture changes while the pointer is over the button.
                    CancelBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
                    MainPanel.ResumeLayout(false);
                    MainPanel.PerformLayout();
                    ((System.ComponentModel.ISupportInitialize)(this.QRCodePicBox)).EndInit();
                    this.ResumeLayout(false);
                    this.PerformLayout();

                    // These run after layout resumes so that the image, phone and URL set at
                    // runtime overwrite the resource values in QRCodePicBox, Label2_2 and
                    // Label3_1.
                    SetMinipQRCode();
                    SetTel();
                    SetHelpCenterUrl();
                }
                catch { }
            }));

        }

        /// <summary>
        /// Hide label4 and 4_1
        /// </summary>
        protected internal void HideDiagnosis()
        {
            try
            {
                // When called off the UI thread, it calls itself again through Invoke and returns,
                // so the labels are only ever changed on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        HideDiagnosis();
                    }));
                    return;
                }

                Label4.Visible = false;
                Label4_1.Visible = false;
            }
            catch { }
        }

        protected internal void SetMinipQRCode()
        {
            // A null MINIP_QRCODE leaves whatever image the resources gave QRCodePicBox.
            if (MINIP_QRCODE != null)
            {
                QRCodePicBox.Image = MINIP_QRCODE;
            }
        }

        protected internal void SetTel()
        {
            string tel = null;
            // Looks up the phone by ResourcesManager.CurrentUsedCultureName and falls back to
            // String_HELPTEL when TELDIC is null or lacks that key. For example, if TELDIC holds
            // only "en-US" and the culture name is "fr-FR", the resource string is used.
            if (TELDIC != null && TELDIC.ContainsKey(ResourcesManager.CurrentUsedCultureName))
            {
                tel = TELDIC[ResourcesManager.CurrentUsedCultureName];
            }
            else
            {
                tel = RainData.Properties.Resources.String_HELPTEL;
            }
            // A null or empty result, including an empty TELDIC entry, does not fall back. It
            // leaves Label2_2 showing its resource text.
            if (!string.IsNullOrEmpty(tel))
            {
                Label2_2.Text = tel;
            }
        }

        protected internal void SetHelpCenterUrl()
        {
            // An empty or null HELP_CENTER_URL leaves Label3_1 with its resource text.
            if (!string.IsNullOrEmpty(HELP_CENTER_URL))
            {
                Label3_1.Text = HELP_CENTER_URL;
            }
        }

        private void HelpForm_Load(object sender, EventArgs e)
        {
            ApplyResources();
            // FormClosed removes this subscription, so a closed form no longer reacts to culture
            // changes.
            ResourcesManager.CultureChanged += ResourcesManager_CultureChanged;
        }

        private void HelpForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ResourcesManager.CultureChanged -= ResourcesManager_CultureChanged;
        }

        private void ResourcesManager_CultureChanged(object sender, EventArgs e)
        {
            ApplyResources();
        }

        private void HelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Label3_1_Click(object sender, EventArgs e)
        {
            // Opens the same value that SetHelpCenterUrl puts in Label3_1, then closes the form
            // with DiagnosisRequired still false.
            RainUtils.Utils.LaunchBrowser(HELP_CENTER_URL);
            Close();
        }

        private void Label4_1_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it already holds when FormClosed runs and when the
            // caller resumes.
            DiagnosisRequired = true;
            Close();
        }
    }
}
