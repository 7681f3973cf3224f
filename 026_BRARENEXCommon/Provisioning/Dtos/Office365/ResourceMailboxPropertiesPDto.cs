using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ResourceMailboxPropertiesPDto
    {
        /// <summary>
        /// A resource mailbox's booking settings.
        /// </summary>
        [DataMember]
        public bool AutoAcceptAgent { get; set; }
        [DataMember]
        public bool AutoProcessMeetingRequests { get; set; }
        [DataMember]
        public bool AcceptMeetingOnlyDuringWorkHrs { get; set; }
        [DataMember]
        public bool DeclineDuplicateMeetings { get; set; }
        [DataMember]
        public bool DeclineMeetingBeyondLimit { get; set; }
        [DataMember]
        public int MaxMeetingLimit { get; set; }
        [DataMember]
        public bool DeclineConflictingRecurringMeetings { get; set; }
        [DataMember]
        public bool DeclineConflictingMeetings { get; set; }
        [DataMember]
        public string AutomatedMeetingProcessing { get; set; }
        [DataMember]
        public bool AddConfirmationToMeeting { get; set; }
    }
}
