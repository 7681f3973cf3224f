using System;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One row of a bulk mailbox import: the values read from the uploaded file and the row's
    /// check result (Index holds the status text, Color its highlight).
    /// </summary>
    public class ExgBulkMailboxModel
    {
        public string Index { get; set; }
        public string Color { get; set; }
        public string OrganizationName { get; set; }
        public string DomainAndDispayName { get; set; }
        public string DisplayName { get; set; }
        public string EmailAddress => DomainAndDispayName;
        // Fields, not properties: the form binder matches names case-blind, and these share theirs with ManageEmailAddressDomain/DisplayName.
        public string manageEmailAddressDomain;
        public string manageEmailAddressDisplayName;
        public bool ManageEmailAddress { get; set; }
        public int ManageEmailAddressDomain { get; set; }
        public string ManageEmailAddressDisplayName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ExchangeAlias { get; set; }
        public int ExchAliasType { get; set; }
        public string SAMAccountName { get; set; }
        public string ManagePermissionLogonName { get; set; }
        public bool AdvHideFromAddressBook { get; set; }
        public string ArchiveName { get; set; }
        public string ArchiveEmail { get; set; }
        public bool ArchivevStatus { get; set; }
        public string Manageduplicate { get; set; }
        public string MailSendAs { get; set; }
        public bool ForwardBulkEmail { get; set; }
        public string ManageAcceptedSenders { get; set; }
        public bool ManageLitigationHold { get; set; }
        public bool ManageLitigationHoldStatus { get; set; }
        public DateTime ManageLitigationHoldDate { get; set; }
        public int ManageLitigationHoldSource { get; set; }
        public int MailboxPlanId { get; set; }
        public int ActiveDirectoryStatus { get; set; }
        public int CreateMailBox { get; set; }
        public int RowVersion { get; set; }
    }
}
