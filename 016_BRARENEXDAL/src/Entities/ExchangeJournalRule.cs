using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The journal rule of an Exchange organization and the mailbox its journal reports go to (one
    /// an organization).
    /// </summary>
    public class ExchangeJournalRule : BusinessBaseObject
    {
        public int JournalMailboxId { get; set; }
        public string JournalRuleName { get; set; }
        public string JournalingMailbox { get; set; }
        public string MailboxDatabase { get; set; }
        public string MailboxSize { get; set; }
        public string MailboxQuota { get; set; }
        public string JournalAdmin { get; set; }
        /// <summary>
        /// Null in a row of values to write (Update(where, values)) when the state is not to change.
        /// </summary>
        public bool? IsEnabled { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }

        // The rule as set up for a resource of the organization (SetupOrganizationJournalRule).
        public int AccountId { get; set; }
        public string AccountName { get; set; }
        public bool BlockJournalGeneration { get; set; }
        public bool BlockJournalGenerationAlert { get; set; }
        public int CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool IsBlocked { get; set; }
        public bool JournalFailAddActivityActions { get; set; }
        public bool JournalFailAddActivityActionsAll { get; set; }
        public bool JournalFailAddAgentCount { get; set; }
        public bool JournalFailAddAttachment { get; set; }
        public bool JournalFailAddDescriptor { get; set; }
        public bool JournalFailAddDescriptorPhoneNumbers { get; set; }
        public bool JournalFailAddDescriptorRoutingRules { get; set; }
        public bool JournalFailAddDescsReferencingGivenSkill { get; set; }
        public bool JournalFailAddElementIsMissing { get; set; }
        public bool JournalFailAddEndpointMembershipChange { get; set; }
        public bool JournalFailAddJournalRuleAction { get; set; }
        public bool JournalFailAddOrUpdate { get; set; }
        public bool JournalFailAddPosition_XIsNegative { get; set; }
        public bool JournalFailAddPosition_YIsGreaterThanPluginXYDimension { get; set; }
        public bool JournalFailAddSecondIDIsMissingOrIncorrect { get; set; }
        public bool JournalFailAgentStatusCanceled { get; set; }
        public bool JournalFailAgentStatusSet { get; set; }
        public bool JournalFailAlert { get; set; }
        public bool JournalFailBlockJournalMessageLog { get; set; }
        public bool JournalFailDescriptorPhoneNumbersCanceled { get; set; }
        public bool JournalFailDescriptorPhoneNumbersSet { get; set; }
        public bool JournalFailDescriptorRoutingRuleCanceled { get; set; }
        public bool JournalFailDescriptorRoutingRuleSet { get; set; }
        public bool JournalFailEditDescriptorMaximumOneDesignatedDefaultEmail { get; set; }
        public bool JournalFailEditDescriptorMaximumOneDesignatedDefaultPhone { get; set; }
        public bool JournalFailEndpointMembershipChangeCanceled { get; set; }
        public bool JournalFailEndpointMembershipChangeSet { get; set; }
        public string JournalFailHasExpression { get; set; }
        public string JournalFailHasString { get; set; }
        public string JournalFailKeyword { get; set; }
        public bool JournalFailModifyAgentCountCount { get; set; }
        public bool JournalFailModifyDescriptor { get; set; }
        public bool JournalFailModifyDescriptorPhoneNumbers { get; set; }
        public bool JournalFailModifyDescriptorRoutingRules { get; set; }
        public bool JournalFailModifyDescsReferencingGivenSkill { get; set; }
        public bool JournalFailModifyEndpointMembershipChange { get; set; }
        public bool JournalFailModifyPosition { get; set; }
        public bool JournalFailModifyPosition_XIsNegative { get; set; }
        public bool JournalFailModifyPosition_YIsGreaterThanPluginXYDimension { get; set; }
        public string JournalFailRegEx { get; set; }
        public bool JournalFailRemoveAgentCount { get; set; }
        public bool JournalFailRemoveDescriptor { get; set; }
        public bool JournalFailRemoveDescriptorPhoneNumbers { get; set; }
        public bool JournalFailRemoveDescriptorRoutingRules { get; set; }
        public bool JournalFailRemoveDescsReferencingGivenSkill { get; set; }
        public bool JournalFailRemoveEndpointMembershipChange { get; set; }
        public bool JournalFailRemovePosition_XIsNegative { get; set; }
        public bool JournalFailRemovePosition_YIsGreaterThanPluginXYDimension { get; set; }
        public bool JournalMessageLogEditTriggerAlert { get; set; }
        public bool JournalPassAddActivityActions { get; set; }
        public bool JournalPassAddActivityActionsAll { get; set; }
        public bool JournalPassAddAgentCount { get; set; }
        public bool JournalPassAddAttachment { get; set; }
        public bool JournalPassAddDescriptor { get; set; }
        public bool JournalPassAddDescriptorPhoneNumbers { get; set; }
        public bool JournalPassAddDescriptorRoutingRule { get; set; }
        public bool JournalPassAddDescsReferencingGivenSkill { get; set; }
        public bool JournalPassAddEndpointMembershipChange { get; set; }
        public bool JournalPassAddEndpointsAnEndpointIsAddedTo { get; set; }
        public bool JournalPassAddMembersToAnEndpoint { get; set; }
        public bool JournalPassAddOrUpdate { get; set; }
        public bool JournalPassAgentStatusCanceled { get; set; }
        public bool JournalPassAgentStatusSet { get; set; }
        public bool JournalPassAlert { get; set; }
        public bool JournalPassDescriptorPhoneNumbersCanceled { get; set; }
        public bool JournalPassDescriptorPhoneNumbersSet { get; set; }
        public bool JournalPassDescriptorRoutingRuleCanceled { get; set; }
        public bool JournalPassDescriptorRoutingRuleSet { get; set; }
        public bool JournalPassEditDescriptorMaximumOneDesignatedDefaultEmail { get; set; }
        public bool JournalPassEditDescriptorMaximumOneDesignatedDefaultPhone { get; set; }
        public bool JournalPassEndpointMembershipChangeCanceled { get; set; }
        public bool JournalPassEndpointMembershipChangeSet { get; set; }
        public string JournalPassHasExpression { get; set; }
        public string JournalPassHasString { get; set; }
        public string JournalPassKeyword { get; set; }
        public bool JournalPassModifyAgentCountCount { get; set; }
        public bool JournalPassModifyDescriptor { get; set; }
        public bool JournalPassModifyDescriptorPhoneNumbers { get; set; }
        public bool JournalPassModifyDescriptorRoutingRule { get; set; }
        public bool JournalPassModifyDescsReferencingGivenSkill { get; set; }
        public bool JournalPassModifyEndpointMembershipChange { get; set; }
        public bool JournalPassModifyEndpointsAnEndpointIsAddedTo { get; set; }
        public bool JournalPassModifyMembersToAnEndpoint { get; set; }
        public bool JournalPassModifyPosition { get; set; }
        public string JournalPassRegEx { get; set; }
        public bool JournalPassRemoveAgentCount { get; set; }
        public bool JournalPassRemoveDescriptor { get; set; }
        public bool JournalPassRemoveDescriptorPhoneNumbers { get; set; }
        public bool JournalPassRemoveDescriptorRoutingRule { get; set; }
        public bool JournalPassRemoveDescsReferencingGivenSkill { get; set; }
        public bool JournalPassRemoveEndpointMembershipChange { get; set; }
        public bool JournalPassRemoveEndpointsAnEndpointIsAddedTo { get; set; }
        public bool JournalPassRemoveMembersToAnEndpoint { get; set; }
        public string MessageAddress { get; set; }
        public int MessageConfigurationId { get; set; }
        public string MessageEmailFrom { get; set; }
        public bool MessageIsLogLargeTransmissions { get; set; }
        public bool MessageLogEditTriggerDisabled { get; set; }
        public string MessageLogUrl { get; set; }
        public int MessageMaximumKbSize { get; set; }
        public int MessageRetryCount { get; set; }
        public int MessageRetryDelay { get; set; }
        public string MessageRetryFromFolder { get; set; }
        public bool MessageRetryLimitExceeded { get; set; }
        public bool MessageRetryLimitExceededExceededAlert { get; set; }
        public string MessageSubject { get; set; }
        public string MessageToEmail { get; set; }
        public string OrganizationName { get; set; }
        public int ResourceId { get; set; }
        public string ResourceName { get; set; }
        public int RetryMessageId { get; set; }
        public int RetryMessageRetryCount { get; set; }
        public int? ServerRole { get; set; }
        public int UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public int ApiStatusCode { get; set; }
        public int SetupBy { get; set; }
    }
}
