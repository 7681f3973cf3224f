using System.Configuration;

namespace BRARENEX.Common.Configurations
{
    /// <summary>
    /// Addresses of the services the panel calls, from appSettings. Each service address has its
    /// own key and falls back to "ServiceRootUrl", the back end that serves them all.
    /// </summary>
    public static class WebConfig
    {
        /// <summary>
        /// The back end that serves the panel's calls (appSettings "ServiceRootUrl").
        /// </summary>
        public static string ServiceRootUrl
        {
            get { return ConfigurationManager.AppSettings["ServiceRootUrl"]; }
        }

        public static string ActiveDirectoryGroupsMicroServiceAPIURI
        {
            get { return GetServiceUri("ActiveDirectoryGroupsMicroServiceAPIURI"); }
        }

        public static string ActiveDirectoryContactsMicroServiceAPIURI
        {
            get { return GetServiceUri("ActiveDirectoryContactsMicroServiceAPIURI"); }
        }

        public static string ApplicationsMicroServiceAPIURI
        {
            get { return GetServiceUri("ApplicationsMicroServiceAPIURI"); }
        }

        private static string GetServiceUri(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? ConfigurationManager.AppSettings["ServiceRootUrl"];
        }
    }
}
