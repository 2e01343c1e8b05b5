using System.Windows.Forms;

namespace RainForms
{
    /// <summary>
    /// The base of the borderless dialogs: no title bar, so each dialog draws its own close button
    /// and the chooser moves itself when dragged.
    /// </summary>
    public class ShadowForm : Form
    {
        public ShadowForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Set by the dialogs that use the mobile layout.
        /// </summary>
        public bool SkinMobile { get; set; }

        /// <summary>
        /// Mono gives a form without an icon a dialog frame; a ShadowForm keeps no frame at all.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x1; // WS_EX_DLGMODALFRAME
                return cp;
            }
        }
    }
}
