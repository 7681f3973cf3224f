using System.Configuration;

namespace BRARENEX.Web.Common.Settings
{
    /// <summary>
    /// Validation settings of the panel, read from Web.config appSettings.
    /// </summary>
    public static class SettingsUtil
    {
        /// <summary>
        /// Pattern a website (domain) name must match (appSettings "WebsiteNameValidationRegex");
        /// by default host names of letters, digits and hyphens separated by dots, ending in a
        /// label of at least two letters.
        /// </summary>
        public static string WebsiteNameValidationRegex
        {
            get
            {
                return ConfigurationManager.AppSettings["WebsiteNameValidationRegex"]
                       ?? @"^([a-zA-Z0-9]([a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])?\.)+[a-zA-Z]{2,63}$";
            }
        }
    }
}
