using System.Configuration;

namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Where and how the panel reaches the back end, read from Web.config appSettings.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Root URL of the back end's REST API (appSettings "ServiceRootUrl"), without a trailing
        /// slash.
        /// </summary>
        public static string ServiceRootUrl
        {
            get { return (ConfigurationManager.AppSettings["ServiceRootUrl"] ?? string.Empty).TrimEnd('/'); }
        }

        /// <summary>
        /// Timeout of the back end calls in minutes (appSettings "HttpClientTimeout", 5 when
        /// absent).
        /// </summary>
        public static double HttpClientTimeout
        {
            get
            {
                double minutes;
                return double.TryParse(ConfigurationManager.AppSettings["HttpClientTimeout"], out minutes) ? minutes : 5;
            }
        }
    }
}
