using System.Drawing;

namespace RainData.Properties
{
    /// <summary>
    /// Images that belong to the customer's branding rather than to the dialogs.
    /// </summary>
    internal static class CResources
    {
        /// <summary>
        /// The stamp shown in the corner of the chooser pages.
        /// </summary>
        internal static Bitmap Stamp
        {
            get { return (Bitmap)Resources.ResourceManager.GetObject("stamp"); }
        }
    }
}
