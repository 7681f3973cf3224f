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

        /// <summary>
        /// The values of a server's logging settings as the panel sets them.
        /// </summary>
        public static class LoggingValues
        {
            /// <summary>
            /// Where a server's info log is sent besides its file: a message queue, a search
            /// index, both ("RabbitMq, ElasticSearch") or neither.
            /// </summary>
            [System.Flags]
            public enum DebugLogLevel
            {
                None = 0,
                RabbitMq = 1,
                ElasticSearch = 2
            }
        }
    }
}
