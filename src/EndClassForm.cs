/*
 * A confirmation dialog with three outcomes. Its End, Not End and Cancel buttons close it as Yes,
 * No or Cancel, and the close button also closes it as Cancel. On Load, and again whenever
 * ResourcesManager raises CultureChanged, it reloads its text and layout for the current resource
 * culture, then recenters the labels and applies the CanCancel choice. The CultureChanged
 * subscription made in Load is removed in FormClosed.
 */
using System;
using System.Windows.Forms;
using Rain;
using Rain.Data;

namespace Rain
{
    public partial class EndClassForm : RainForms.ShadowForm
    {
        /// <summary>
        /// CanCancel is read only inside ApplyResources, so a change made after Load shows up only
        /// on the next culture change.
        /// </summary>
        public bool CanCancel = true;
        public EndClassForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the flag is stored;
        /// the flag takes effect when Load runs ApplyResources.
        /// </summary>
        public EndClassForm(bool canCancel)
            : this()
        {
            CanCancel = canCancel;
        }

        private void EndClassForm_Load(object sender, EventArgs e)
        {
            ApplyResources();
            // Subscribing after the first apply means the dialog reloads on later culture
            // switches; FormClosed removes this handler again.
            ResourcesManager.CultureChanged += ResourcesManager_CultureChanged;
        }

        private void ResourcesManager_CultureChanged(object sender, EventArgs e)
        {
            ApplyResources();
        }

        private void ApplyResources()
        {
            // Invoke runs the whole reload on the form's UI thread, whichever thread raises
            // CultureChanged.
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    // Applying resources with an explicit culture resets text, size and position
                    // from that culture's resources, so the centering and hiding below must be
                    // redone after every pass.
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndClassForm));
                    System.Globalization.CultureInfo cul = ResourcesManager.CurrentResourcesCulture;

                    // 
                    // Suspend layout
                    // 
                    this.SuspendLayout();
                    // 
                    // lblEndClass
                    // 
                    resources.ApplyResources(this.lblEndClass, "lblEndClass", cul);
                    // 
                    // lblDes
                    // 
                    resources.ApplyResources(this.lblDes, "lblDes", cul);
                    // 
                    // btnEnd
                    // 
                    resources.ApplyResources(this.btnEnd, "btnEnd", cul);
                    // 
                    // btnNotEnd
                    // 
                    resources.ApplyResources(this.btnNotEnd, "btnNotEnd", cul);
                    // 
                    // btnCancel
                    // 
                    resources.ApplyResources(this.btnCancel, "btnCancel", cul);
                    // 
                    // CloseBtn
                    // 
                    resources.ApplyResources(this.CloseBtn, "CloseBtn", cul);
                    // 
                    // $this
                    // 
                    resources.ApplyResources(this, "$this", cul);
                    // 
                    // Resume layout
                    // 
                    this.ResumeLayout(false);
                    this.PerformLayout();

                    // Labels are recentered because localized text can change their width; for
                    // example, a form 400 wide and a label 120 wide give Left = 140.
                    lblEndClass.Left = (this.Width - lblEndClass.Width) / 2;
                    lblDes.Left = (this.Width - lblDes.Width) / 2;
                    if (!CanCancel)
                    {
                        btnCancel.Visible = false;
                        CloseBtn.Visible = false;
                        // With btnEnd 120 wide the gap is 20; with ClientSize width 400 and
                        // btnNotEnd 120 wide, btnEnd.Left = (400 - 120 - 120 - 20) / 2 = 70,
                        // btnEnd.Right = 190, and btnNotEnd.Left = 210.
                        double gapWidth = btnEnd.Width / 6.0;
                        btnEnd.Left = (int)((this.ClientSize.Width - btnEnd.Width - btnNotEnd.Width - gapWidth) / 2);
                        btnNotEnd.Left = btnEnd.Right + (int)gapWidth;
                    }
                    // A caller of ShowDialog reads these results: Yes for End, No for Not End,
                    // Cancel for Cancel.
                    btnEnd.DialogResult = DialogResult.Yes;
                    btnNotEnd.DialogResult = DialogResult.No;
                    btnCancel.DialogResult = DialogResult.Cancel;
                }
                catch { }
            }));
        }

        private void EndClassForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ResourcesManager.CultureChanged -= ResourcesManager_CultureChanged;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the close button behaves like
            // btnCancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void CloseBtn_MouseEnter(object sender, EventArgs e)
        {
            CloseBtn.BackgroundImage = RainData.Properties.Resources.close_dialog_hover;
        }

        private void CloseBtn_MouseLeave(object sender, EventArgs e)
        {
            CloseBtn.BackgroundImage = RainData.Properties.Resources.close_dialog;
        }
    }
}
