using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainForms
{
    public static class Utils
    {
        /// <summary>
        /// Widens the drop-down to the widest item text, with 25 px more when a scrollbar shows
        /// and 10 otherwise, as ClassroomList does for courses. It never shrinks the drop-down nor
        /// makes it narrower than the box.
        /// </summary>
        public static void ResetComboBoxDropDownWidth(ComboBox box, Graphics g)
        {
            float maxWidth = 0f;
            foreach (object item in box.Items)
            {
                maxWidth = Math.Max(maxWidth, g.MeasureString(box.GetItemText(item), box.Font).Width);
            }
            int dropWidth = (int)Math.Ceiling(maxWidth) + (!box.IntegralHeight && box.Items.Count > box.MaxDropDownItems ? 25 : 10);
            box.DropDownWidth = Math.Max(box.DropDownWidth, Math.Max(dropWidth, box.Width));
        }
    }
}
