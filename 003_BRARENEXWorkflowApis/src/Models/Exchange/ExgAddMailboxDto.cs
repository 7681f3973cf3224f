namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Base members come from ExgMailboxDto; this adds only the user choice.
    /// </summary>
    public class ExgAddMailboxDto : ExgMailboxDto
    {
        /// <summary>
        /// When false an existing user will be assigned the mailbox
        /// </summary>
        public bool CreateNewUser { get; set; } = true;
        /// <summary>
        /// Identity of the user that will be assigned the new mailbox
        /// </summary>
        public string ExistingMailboxUserName { get; set; }

        /// <summary>
        /// The user part and the domain of the mailbox's user principal name (UserName@UPNSuffix).
        /// </summary>
        public string UserName { get; set; }
        public string UPNSuffix { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string OrganizationalUnit { get; set; }
        public bool AccountEnabled { get; set; } = true;

        /// <summary>
        /// The reseller's tenant the mailbox is paid by.
        /// </summary>
        public int? ResellerTenantId { get; set; }

        /// <summary>
        /// Claims a mailbox kept in the holding pool under this address instead of making one.
        /// </summary>
        public bool PublishAsBusy { get; set; }
        public bool? IsBulkAdd { get; set; }
        public bool? IsArchivalMailboxRequired { get; set; }
        public int QuotaSendWarning { get; set; }
        public int QuotaSendReceiveWarning { get; set; }
        public int QuotaSend { get; set; }
        public int QuotaSendReceive { get; set; }
        public string ExchangeSettings { get; set; }
        public string CloudType { get; set; }

        /// <summary>
        /// The reseller tenant's mailbox counts after the mailbox is made.
        /// </summary>
        public TenantInfo MailboxInformation { get; set; }
    }
}
