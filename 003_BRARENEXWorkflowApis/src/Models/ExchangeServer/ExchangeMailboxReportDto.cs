/*
 * Carries one Exchange mailbox's settings and report data, alongside the status fields inherited
 * from StatusDto. These cover the enabled client protocols, size and message limits, the owning
 * organization and domain, and where the mailbox sits on the server. No validation attributes
 * appear here, so any value binds unchecked, and numeric fields that are left out default to 0.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public  class ExchangeMailboxReportDto : StatusDto
    {
        public bool ActiveSync { get; set; }
        public string ActiveSyncPolicy { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps ApiUserId out of data-contract serialization, so it stays 0
        /// unless it is set in code.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int ArchiveMailboxId { get; set; }
        public string DisplayName { get; set; }
        public string Flag { get; set; }
        public string Guid { get; set; }
        public bool HideFromAddressBook { get; set; }
        public bool IMAP { get; set; }
        /// <summary>
        /// IsNewUser is a string, unlike the bool flags around it, so it holds text rather than
        /// true or false.
        /// </summary>
        public string IsNewUser { get; set; }
        public bool IsDisabled { get; set; }
        public string MailboxDatabase { get; set; }
        public int MailboxId { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; }
        public int MailboxSize { get; set; }
        public string MailboxType { get; set; }
        public int MailDomainId { get; set; }
        public string MaildomainName { get; set; }
        public bool MAPI { get; set; }
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        public bool OWA { get; set; }
        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string OfficeLocation { get; set; }
        public string Password { get; set; }
        public bool POP { get; set; }
        public string PrimarySMTPAddress { get; set; }
        public int ProhibitSend { get; set; }
        public string SAMAccount { get; set; }
        public int ServerRoleId { get; set; }
        public string SystemName { get; set; }
        public int CResourceId { get; set; }
        public int WarnAt { get; set; }

    }
}
