using System;
using System.Windows.Forms;

namespace Rain
{
    public static class MessageBoxManager
    {
        /// <summary>
        /// Shows the message box on the owner's UI thread, whichever thread calls, and returns the
        /// button the user chose.
        /// </summary>
        public static DialogResult Show_InvokeRequired(Control owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            if (owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton)));
            }
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show_InvokeRequired(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
