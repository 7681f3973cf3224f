using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A role given to a mailbox's user (RoleId) for an Exchange role type.
    /// </summary>
    public class AdUserMailboxRole : BusinessBaseObject
    {
        public int AdUserMailboxRoleId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public int RoleId { get; set; }
        public int ExchangeRoleTypeId { get; set; }
    }

    /// <summary>
    /// A delegate of a resource mailbox: a recipient by address, user name and domain.
    /// </summary>
    public class ExUserExchangeDelegateRecipient : BusinessBaseObject
    {
        public int ExUserExchangeDelegateRecipientId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public string RecipientPrimaryEmailId { get; set; }
        public string RecipientUserName { get; set; }
        public string RecipientDomainName { get; set; }
        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// A recipient named in a resource mailbox's booking policy: in policy (book in or request in) or out of policy
    /// (EntityType), with the action it takes (EntityActionType).
    /// </summary>
    public class ExResourceMboxPolicy : BusinessBaseObject
    {
        public int ExResourceMboxPolicyId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public string RecipientPrimaryEmailId { get; set; }
        public string RecipientUserName { get; set; }
        public string RecipientDomainName { get; set; }
        public string EntityType { get; set; }
        public string EntityActionType { get; set; }
    }

    /// <summary>
    /// A resource mailbox's booking settings.
    /// </summary>
    public class ExUserMailboxPolicy : BusinessBaseObject
    {
        public int ExUserMailboxPolicyId { get; set; }
        public int ExchangeMailboxId { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public bool AutoAcceptAgent { get; set; }
        public bool AutoProcessMeetingRequests { get; set; }
        public bool AcceptMeetingOnlyDuringWorkHrs { get; set; }
        public bool DeclineDuplicateMeetings { get; set; }
        public bool DeclineMeetingBeyondLimit { get; set; }
        public int MaxMeetingLimit { get; set; }
        public bool DeclineConflictingRecurringMeetings { get; set; }
        public bool DeclineConflictingMeetings { get; set; }
        public string AutomatedMeetingProcessing { get; set; }
        public bool AddConfirmationToMeeting { get; set; }
    }
}
