namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's registered domains (DomainRegistrationController, prefix "domain-registration")
    /// that the domain registration client calls. A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DomainRegistrationController
    {
        public const string GetAllRegisteredDomains = "domain-registration";
        public const string RegisterDomain = "domain-registration";
        public const string AddDomain = "domain-registration/add-domain";
        public const string GetRegisteredDomainDetails = "domain-registration/{registrationId}";
        public const string ChangePassword = "domain-registration/{registrationId}/change-password";
        public const string ChangeDomainLockStatus = "domain-registration/{registrationId}/change-lock";
        public const string DeleteRegisteredDomain = "domain-registration/{registrationId}";
        public const string RenewDomain = "domain-registration/{registrationId}/domain-renew";
        public const string GetWhoIsDetails = "domain-registration/{registrationId}/whois-contact";
        public const string TechnicalContact = "domain-registration/{registrationId}/technical-contact";
        public const string RegistrantContact = "domain-registration/{registrationId}/registrant-contact";
    }
}
