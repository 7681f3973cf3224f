using System.Configuration;

namespace BRARENEX.Common.ConfigUtils
{
    /// <summary>
    /// Display settings of the application, read from appSettings (with the panel's defaults when a
    /// key is not set).
    /// </summary>
    public sealed class ConfigValues
    {
        private const string DefaultDisplayDateFormat = "MM/dd/yyyy";
        private const string DefaultDisplayTimeFormat = "HH:mm:ss";

        private static readonly ConfigValues _instance = new ConfigValues();

        private ConfigValues()
        {
        }

        /// <summary>
        /// The one instance.
        /// </summary>
        public static ConfigValues Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Format dates are shown in (appSettings "DisplayDateFormat").
        /// </summary>
        public string DisplayDateFormat
        {
            get { return ConfigurationManager.AppSettings["DisplayDateFormat"] ?? DefaultDisplayDateFormat; }
        }

        /// <summary>
        /// Format times are shown in, after the date (appSettings "DisplayTimeFormat").
        /// </summary>
        public string DisplayTimeFormat
        {
            get { return ConfigurationManager.AppSettings["DisplayTimeFormat"] ?? DefaultDisplayTimeFormat; }
        }
    }
}
