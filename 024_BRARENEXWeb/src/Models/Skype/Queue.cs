namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// A response queue as the queue pages keep it: its id and name, organization and description, how long its
    /// agents are alerted, its timeout (TimeoutThreshold seconds, then TimeoutActionType to TimeoutActionTarget) and
    /// overflow (over OverflowThreshold calls, then OverflowThresholdAction to OverflowActionTarget), language,
    /// encoding and service level, and who changed it last.
    /// </summary>
    public class Queue
    {
        public const int DefaultAgentAlertTime = 20;

        public const int LeastTimeoutThreshold = 10;

        public int QueueId { get; set; }

        public string DisplayName { get; set; }

        public int OrganizationId { get; set; }

        public string Description { get; set; }

        public int ModifiedBy { get; set; }

        public int AgentAlertTime { get; set; }

        public int LanguageId { get; set; }

        public int EncodingCodeId { get; set; }

        public int TimeoutThreshold { get; set; }

        public string TimeoutActionType { get; set; }

        public string TimeoutActionTarget { get; set; }

        public string TimeoutActionParam { get; set; }

        public string TimeoutText { get; set; }

        public int OverflowThreshold { get; set; }

        public string OverflowThresholdAction { get; set; }

        public string OverflowActionTarget { get; set; }

        public string OverflowActionParam { get; set; }

        public string OverflowText { get; set; }

        public int ServiceLevelPercentage { get; set; }

        public int ServiceLevelThreshold { get; set; }

        /// <summary>
        /// A queue saved takes the Skype defaults for what is not given: agents alerted for 20 seconds, a timeout of
        /// the least period a queue takes (10 seconds).
        /// </summary>
        public void PopulateAddModel()
        {
            if (AgentAlertTime < 10)
            {
                AgentAlertTime = DefaultAgentAlertTime;
            }
            if (TimeoutThreshold < 10)
            {
                TimeoutThreshold = LeastTimeoutThreshold;
            }
        }
    }

    /// <summary>
    /// A call action a response group or workflow offers (its id and name).
    /// </summary>
    public class SkypeCallActionType
    {
        public int ActionTypeId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The organization and queue a queue form is for.
    /// </summary>
    public class OrganizationQueueModel
    {
        public int OrganizationId { get; set; }

        public int QueueId { get; set; }
    }
}
