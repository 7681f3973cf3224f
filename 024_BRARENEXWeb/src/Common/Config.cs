using System.Configuration;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Settings of the panel read from the appSettings of its Web.config.
    /// </summary>
    public static class Config
    {
        private const string DefaultOutputDateString = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// Pattern dates are shown with ("OutputDateString"; "dd/MM/yyyy HH:mm:ss" when not set).
        /// </summary>
        public static string OutputDateString
        {
            get { return ConfigurationManager.AppSettings["OutputDateString"] ?? DefaultOutputDateString; }
        }
    }
}
