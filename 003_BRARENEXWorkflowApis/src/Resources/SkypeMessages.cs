namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the results the Skype for Business transactions return; the names are the codes their results carry.
    /// </summary>
    public static class SkypeMessages
    {
        public const string NotASkypeOrganization = "There is no such Skype organization.";

        public const string NotASkypeRole = "The organization's server role is not a Skype for Business role.";

        public const string SipDomainRequired = "A SIP domain name is required.";

        public const string SipDomainExists = "The SIP domain {0} exists already.";

        public const string SipDomainNotFound = "There is no such SIP domain.";

        public const string SipDomainDeleted = "The SIP domain was deleted.";
    }
}
