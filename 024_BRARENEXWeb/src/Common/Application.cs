using System.Configuration;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The panel's list and polling settings (appSettings, with their defaults) and the date
    /// pattern the pages show.
    /// </summary>
    public static class Application
    {
        public static int ResultsPerPage => Setting("ResultsPerPage", 10);

        /// <summary>
        /// What a rebuild status poll adds to the menu counter once the transfer has succeeded.
        /// </summary>
        public static int RefreshRbxTransfer => Setting("RefreshRbxTransfer", 5);

        /// <summary>
        /// What a rebuild status poll adds to the menu counter otherwise.
        /// </summary>
        public static int RefreshRbxMenu => Setting("RefreshRbxMenu", 10);

        /// <summary>
        /// The counter at which the rebuild menu is read again from the back end.
        /// </summary>
        public static int RefreshMenu => Setting("RefreshMenu", 30);

        /// <summary>
        /// A short-date pattern made a date-time format: "{0}" stands for the time pattern.
        /// </summary>
        public static string ExpandDateFormats(string shortDatePattern)
        {
            return shortDatePattern.Replace("{", "{{").Replace("}", "}}") + " {0}";
        }

        private static int Setting(string name, int defaultValue)
        {
            int value;
            return int.TryParse(ConfigurationManager.AppSettings[name], out value) ? value : defaultValue;
        }
    }
}
