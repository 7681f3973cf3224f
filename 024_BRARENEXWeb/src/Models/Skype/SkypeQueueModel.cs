using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Nothing here initializes the list properties, so Groups, GroupIdentities,
    /// RecipientsAddresses and ExchangeRecipients stay null until something assigns them.
    /// </summary>
    public class SkypeQueueModel : TemplateModel
    {
        public int ServerRoleId { get; set; }
        public int ResponseQueueId { get; set; }
        [LocalizedRequired("add-responsequeue", "JS2")]
        public string ResponseQueueName { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string QueueIdentity { get; set; }
        public string ApplicationServiceName { get; set; }
        public string ApplicationService { get; set; }
        [LocalizedRequired("add-responsequeue", "JS4")]
        public string Description { get; set; }
        public int OwnerId { get; set; }
        public bool EnableQueueTimeout { get; set; }
        public string TimeoutAction { get; set; }
        /// <summary>
        /// TimeoutPeriod is an int, so it always holds a value, even 0 when not posted. This
        /// condition only decides when the rule applies.
        /// </summary>
        [RequiredIf("EnableQueueTimeout", Operator.EqualTo, true, "add-responsequeue", "JS5")]
        public int TimeoutPeriod { get; set; }
        public string TimeoutQueueIdentity { get; set; }
        public string TimeoutQueueName { get; set; }
        /// <summary>
        /// The three transfer actions are listed in one comma-separated string. Any transfer action
        /// added later must be added here and in the overflow rule below, or its address goes
        /// unchecked.
        /// </summary>
        [RequiredIf("TimeoutAction", Operator.Contains, "TransferToUri,TransferToVoicemailUri,TransferToPstn", "add-responsequeue", "JS7")]
        public string TimeoutAddress { get; set; }
        public bool EnableQueueOverflow { get; set; }
        public string OverflowAction { get; set; }
        public string OverflowCandidate { get; set; }
        public string OverflowQueueIdentity { get; set; }
        public string OverflowQueueName { get; set; }
        /// <summary>
        /// MaximumCalls is an int like TimeoutPeriod, so an unposted value arrives as 0 rather than
        /// empty.
        /// </summary>
        [RequiredIf("EnableQueueOverflow", Operator.EqualTo, true, "add-responsequeue", "JS6")]
        public int MaximumCalls { get; set; }
        public int AgentAlertTime { get; set; }
        public string ParticipationPolicy { get; set; }
        public string RoutingMethod { get; set; }
        /// <summary>
        /// This rule shares the JS7 key with TimeoutAddress, so both fields report the same
        /// message.
        /// </summary>
        [RequiredIf("OverflowAction", Operator.Contains, "TransferToUri,TransferToVoicemailUri,TransferToPstn", "add-responsequeue", "JS7")]
        public string OverflowAddress { get; set; }
        public string DistributionGroupAddress { get; set; }
        public IList<string> Groups { get; set; }
        public IList<string> GroupIdentities { get; set; }
        public IList<string> RecipientsAddresses { get; set; }
        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }
        public string ExistingRecipients { get; set; }

        /// <summary>
        /// A form that adds a queue or, when it names one (CallActionId), changes it; the organizations to pick from
        /// and the one picked; the call actions offered.
        /// </summary>
        public bool IsAddMode { get; set; }

        public List<OrganizationModel> OrganizationDataSource { get; set; }

        public OrganizationModel Organization { get; set; }

        public List<AyncComboboxDataOptionModel> CallActionTypeDataSource { get; set; }

        /// <summary>
        /// The queue's language and encoding, its service level (calls answered within ServiceLevelThreshold
        /// seconds, ServiceLevelPercentage of them), and the parameters and texts of its timeout and overflow actions.
        /// </summary>
        public int LanguageId { get; set; }

        public int EncodingCodeId { get; set; }

        public int ServiceLevelPercentage { get; set; }

        public int ServiceLevelThreshold { get; set; }

        public string TimeoutActionParam { get; set; }

        public string TimeoutText { get; set; }

        public string OverflowActionParam { get; set; }

        public string OverflowText { get; set; }

        /// <summary>
        /// The form shows the queue given (none: the form stays as it is).
        /// </summary>
        public void PopulateViewModel(Queue queue)
        {
            if (queue == null)
            {
                return;
            }
            ResponseQueueId = queue.QueueId;
            ResponseQueueName = queue.DisplayName;
            OrganizationId = queue.OrganizationId;
            Description = queue.Description;
            AgentAlertTime = queue.AgentAlertTime;
            LanguageId = queue.LanguageId;
            EncodingCodeId = queue.EncodingCodeId;
            TimeoutPeriod = queue.TimeoutThreshold;
            TimeoutAction = queue.TimeoutActionType;
            TimeoutAddress = queue.TimeoutActionTarget;
            TimeoutActionParam = queue.TimeoutActionParam;
            TimeoutText = queue.TimeoutText;
            MaximumCalls = queue.OverflowThreshold;
            OverflowAction = queue.OverflowThresholdAction;
            OverflowAddress = queue.OverflowActionTarget;
            OverflowActionParam = queue.OverflowActionParam;
            OverflowText = queue.OverflowText;
            ServiceLevelPercentage = queue.ServiceLevelPercentage;
            ServiceLevelThreshold = queue.ServiceLevelThreshold;
        }

        /// <summary>
        /// A new queue takes the Skype defaults for what is not given: agents alerted for 20 seconds, and a queue
        /// without a timeout waits the least period a queue takes (10 seconds).
        /// </summary>
        public void PopulateAddModel()
        {
            if (AgentAlertTime < 10)
            {
                AgentAlertTime = Queue.DefaultAgentAlertTime;
            }
            if (!EnableQueueTimeout && TimeoutPeriod < 10)
            {
                TimeoutPeriod = Queue.LeastTimeoutThreshold;
            }
        }
    }
}
