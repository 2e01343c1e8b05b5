using System.Diagnostics;

namespace RainUtils
{
    public static class Utils
    {
        /// <summary>
        /// Opens the URL in the system's browser, through xdg-open where the shell can't (Mono).
        /// A failure to start one is ignored, so the caller goes on either way.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
                try
                {
                    Process.Start("xdg-open", url);
                }
                catch
                {
                }
            }
        }
    }
}
