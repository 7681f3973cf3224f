using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// A mailbox to be made in the organization's Exchange by the background task: the stored row it finishes
    /// (ExchangeMailboxId, OperationId) and what the mailbox is made with.
    /// </summary>
    public class OrgDataPush
    {
        public string MailboxId { get; set; }
        public string ManagedBy { get; set; }
        public int SubscriberID { get; set; }
        public int ExchangeMailboxId { get; set; }
        public string EmailDomain { get; set; }
        public string RecipientType { get; set; }
        public int ClientId { get; set; }
        public int IssueWarningQuotaGb { get; set; }
        public int ProhibitSendQuotaGb { get; set; }
        public int ProhibitSendReceiveQuotaGb { get; set; }
        public string Type { get; set; }
        public int OUCreationType { get; set; }
        public string OrganizationalUnitName { get; set; }
        public int TimeZoneId { get; set; }
        public int LoginUserId { get; set; }
        public string OperationId { get; set; }
        public int OrganizationId { get; set; }
        public int ExchangeMailDomainId { get; set; }
    }

    /// <summary>
    /// Mailboxes whose settings changed (the detail row ExchangeMBUpdateDetailId), to be set in Exchange.
    /// </summary>
    public class NotificationCreationMessage
    {
        public List<int> ExchangeMailboxIds { get; set; }
        public int ExchangeMBUpdateDetailId { get; set; }
        public int LoginUserId { get; set; }
        public int AdUserMailboxRoleUpdateId { get; set; }
        public int OS_Invoke_Priority { get; set; }
    }

    /// <summary>
    /// A change of a resource mailbox's delegates, booking policy lists or booking settings (RoleType), to be made
    /// in Exchange with the command named (OsCommand), from the row ResourceMailboxRoleMangmentId on.
    /// </summary>
    public class ResourceMailboxOsInvokeList
    {
        public string OsCommand { get; set; }
        public int ExchangeMailboxId { get; set; }
        public int LoginUserId { get; set; }
        public int ResourceMailboxRoleMangmentId { get; set; }
        public int RoleType { get; set; }
    }
}
