using System.Diagnostics;

namespace RainUtils
{
    public static class Utils
    {
        /// <summary>
        /// Opens the URL in the system's browser. A failure to start one is ignored, so the
        /// caller goes on either way.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
            }
        }
    }
}
