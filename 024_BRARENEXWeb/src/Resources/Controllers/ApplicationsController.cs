namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's applications: the site builder and spam filter settings
    /// (AppConfigController, prefix "configuration/applications") and the spam filter's mail
    /// domains (ApplicationsController, prefix "applications"). A {placeholder} is filled by the
    /// client's parameter of that name.
    /// </summary>
    public static class ApplicationsController
    {
        public const string SaveSiteproConf = "configuration/applications/sitepro";
        public const string GetSiteproDetails = "configuration/applications/sitepro/{userId}";
        public const string SaveSpamExpertsConf = "configuration/applications/spamexperts";
        public const string GetSpamExpertsDetails = "configuration/applications/spamexperts/{userId}";
        public const string GetSpamExpertsDomainsDetails = "applications/spamexperts/{spamExpertsDomainId}";
        public const string GetAllSpamExpertsDomains = "applications/spamexperts";
        public const string EnableSpamExpertsDomain = "applications/spamexperts";
        public const string RefreshOCA = "applications/spamexperts/{mailDomainName}/refresh-webaccess";
        public const string DisableSpamExpertsDomain = "applications/spamexperts/{spamExpertsDomainId}";
    }
}
