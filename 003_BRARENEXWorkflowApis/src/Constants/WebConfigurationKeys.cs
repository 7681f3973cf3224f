using System.Configuration;

namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The back end's settings (appSettings of Web.config) that the transactions read.
    /// </summary>
    public static class WebConfigurationKeys
    {
        /// <summary>
        /// The MailDomainLimitIgnore setting (false when it is absent).
        /// </summary>
        public static bool MailDomainLimitIgnore => bool.TryParse(ConfigurationManager.AppSettings["MailDomainLimitIgnore"], out var ignore) && ignore;
    }
}
