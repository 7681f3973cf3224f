#region Imports

using System.Collections.Generic;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    #region ExgBulkMailboxesDto

    /// <summary>
    /// A bulk mailbox create: the mailboxes of one file and the settings they share.
    /// </summary>
    public class ExgBulkMailboxesDto
    {
        #region Properties

        public string FileName { get; set; }
        public int ServerRoleId { get; set; }
        public int OrganizationId { get; set; }
        public string MailDomainName { get; set; }

        /// <summary>
        /// This stays null until assigned, so code that loops over it has to handle a missing list.
        /// </summary>
        public IList<ExgBulkMailboxDto> Mailboxes { get; set; }


        public int OwnerId { get; set; }
        public int CResourceId { get; set; }
        public int Country { get; set; }
        /// <summary>
        /// IMAP, POP, MAPI and OWA access all default to on, so a protocol stays enabled unless the
        /// request explicitly sends false for it.
        /// </summary>
        public bool IMAP { get; set; } = true;
        public bool POP { get; set; } = true;
        public bool MAPI { get; set; } = true;
        public bool OWA { get; set; } = true;
        public bool HideFromAddressBook { get; set; } = true;
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        /// <summary>
        /// Both IsDisabled and IsActivated start as true, so a form that posts neither field leaves
        /// both set; code reading this model has to settle which of them wins.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        public bool IsActivated { get; set; } = true;
        public string OrganizationName { get; set; }
        public string Flag { set; get; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public string SAMAccount { get; set; }
        /// <summary>
        /// Litigation hold defaults to on, the same as HideFromAddressBook.
        /// </summary>
        public bool MailboxLitigationHoldEnabled { get; set; } = true;
        public string MailboxDatabase { get; set; }

        public string OfficeLocation { set; get; }
        public string City { set; get; }
        public string ZipCode { set; get; }
        public string State { set; get; }
        public string NewState { set; get; }
        public string ExistingState { set; get; }
        public string IsExisting { set; get; }
        public int CountryId { set; get; }

        #endregion Properties

        /// <summary>
        /// The Exchange server the mailboxes are made on (the organization's, by its id), the tenant they
        /// belong to, their quotas, and the long task that reports the run (resumed when ForceToResume).
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public int? ExchangeServerId { get { return OrganizationId; } set { OrganizationId = value ?? 0; } }
        public int? TenantID { get; set; }
        public int? PerTaskId { get; set; }
        public bool ForceToResume { get; set; }
        public int QuotaSendWarning { get; set; }
        public int QuotaSendReceiveWarning { get; set; }
        public int QuotaSend { get; set; }
        public int QuotaSendReceive { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
    }

    #endregion ExgBulkMailboxesDto
}
