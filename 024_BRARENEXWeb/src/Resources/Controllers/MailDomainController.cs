namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's mail domains with their mailboxes, aliases and mailing lists
    /// (MailDomainsController, prefix "mail-domains"). A {placeholder} is filled by the client's
    /// parameter of that name.
    /// </summary>
    public static class MailDomainController
    {
        public const string MailDomains = "mail-domains";
        public const string MailDomain = "mail-domains/{mailDomainId}";
        public const string ImportMailDomain = "mail-domains/import";
        public const string SystemMailDomains = "mail-server/{serverId}/mail-domains";
        public const string TransferMailDomain = "mail-domains/{mailDomainId}/transfer";
        public const string MailBoxes = "mail-domains/{mailDomainId}/mailboxes";
        public const string MailBox = "mail-domains/{mailDomainId}/mailboxes/{mailBoxId}";
        public const string EmailAliases = "mail-domains/{mailDomainId}/mailboxes/{mailBoxId}/email-aliases";
        public const string EmailAlias = "mail-domains/{mailDomainId}/mailboxes/{mailBoxId}/email-aliases/{emailAddress}";
        public const string DistributionLists = "mail-domains/{mailDomainId}/distribution-lists";
        public const string DistributionList = "mail-domains/{mailDomainId}/distribution-lists/{listName}";
    }
}
