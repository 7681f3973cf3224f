namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's registrar accounts (DomainRegistrantsController, prefix "domain-registrant") that the
    /// registrar client calls. A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DomainRegistrantsController
    {
        public const string GetAllDomainRegistrants = "domain-registrant";
        public const string GetDomainRegistrantConfiguration = "domain-registrant/configuration/{registrantId}";
        public const string AddDomainRegistrantConfiguration = "domain-registrant/configuration";
        public const string SetDomainRegistrantPrivacy = "domain-registrant/privacy";
        public const string GetDomainRegistrantPrivacy = "domain-registrant/privacy/{registrantId}";
        public const string UpdateDomainRegistrant = "domain-registrant/{registrantId}";
        public const string DeleteRegistrant = "domain-registrant/{registrantId}";
    }
}
