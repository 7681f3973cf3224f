using System.Configuration;

namespace BRARENEX.Common.ConfigUtils
{
    /// <summary>
    /// Display settings of the application, read from appSettings once (the single Instance).
    /// </summary>
    public sealed class ConfigValues
    {
        private static readonly ConfigValues _instance = new ConfigValues();

        private ConfigValues()
        {
            DisplayDateFormat = ConfigurationManager.AppSettings["DisplayDateFormat"] ?? "MM/dd/yyyy";
            DisplayTimeFormat = ConfigurationManager.AppSettings["DisplayTimeFormat"] ?? "hh:mm tt";
        }

        public static ConfigValues Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Date format of dates shown to users (appSettings "DisplayDateFormat").
        /// </summary>
        public string DisplayDateFormat { get; private set; }

        /// <summary>
        /// Time format added after the date when a time is shown (appSettings "DisplayTimeFormat").
        /// </summary>
        public string DisplayTimeFormat { get; private set; }
    }
}
