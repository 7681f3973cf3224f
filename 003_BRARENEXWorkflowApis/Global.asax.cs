using System.Configuration;
using System.Web;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The back end's application: configures Web API at start.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }

        /// <summary>
        /// Gets the value of an appSettings key of Web.config (null when absent).
        /// </summary>
        public static string GetAppsetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
