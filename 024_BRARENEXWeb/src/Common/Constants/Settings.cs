using System.Configuration;

namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Optional settings of the panel, read from Web.config appSettings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The proxy of the back end calls (appSettings "ProxyUrl", "ProxyUsername",
        /// "ProxyPassword", "ProxyDomain"); null when no proxy is configured.
        /// </summary>
        public static ProxySettings ProxyServer
        {
            get
            {
                var appSettings = ConfigurationManager.AppSettings;
                if (string.IsNullOrWhiteSpace(appSettings["ProxyUrl"]))
                {
                    return null;
                }

                return new ProxySettings
                {
                    ProxyUrl = appSettings["ProxyUrl"],
                    Username = appSettings["ProxyUsername"],
                    Password = appSettings["ProxyPassword"],
                    Domain = appSettings["ProxyDomain"]
                };
            }
        }
    }
}
