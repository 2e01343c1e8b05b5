using System;
using System.Globalization;

namespace Rain
{
    /// <summary>
    /// Holds the culture the dialogs show their texts in. It starts from the UI culture; the caller
    /// changes it with ChangeCulture, from any thread, when the user switches language, and every
    /// open dialog re-applies its resources on CultureChanged.
    /// </summary>
    public static class ResourcesManager
    {
        private static CultureInfo _culture = CultureInfo.CurrentUICulture;

        public static event EventHandler CultureChanged;

        public static CultureInfo CurrentResourcesCulture
        {
            get { return _culture; }
        }

        /// <summary>
        /// The culture's name, for example "en-US" or "zh-CN".
        /// </summary>
        public static string CurrentUsedCultureName
        {
            get { return _culture.Name; }
        }

        public static void ChangeCulture(CultureInfo culture)
        {
            _culture = culture;
            RainData.Properties.Resources.Culture = culture;
            CultureChanged?.Invoke(null, EventArgs.Empty);
        }
    }
}
