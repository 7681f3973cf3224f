using System.Configuration;
using BRARENEX.Common.Configurations;

namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The back ends a service client calls: each has its own appSettings key (Url) and falls back to
    /// "ServiceRootUrl", the back end that serves them all.
    /// </summary>
    public static class Api
    {
        public static class Office365SharePointUser
        {
            public const string Url = "Office365SharePointUserAPIURI";
        }

        public static string GetUrl(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? WebConfig.ServiceRootUrl;
        }
    }
}
