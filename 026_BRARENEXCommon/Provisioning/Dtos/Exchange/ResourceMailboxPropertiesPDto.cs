using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// A room's or equipment's booking policy.
    /// </summary>
    [DataContract]
    public class ResourceMailboxPropertiesPDto
    {
        [DataMember]
        public bool AllowConflicts { get; set; }

        [DataMember]
        public string AutomateProcessing { get; set; }

        [DataMember]
        public bool AllowRecurringMeetings { get; set; }

        [DataMember]
        public bool ScheduleOnlyDuringWorkHours { get; set; }

        [DataMember]
        public bool EnforceSchedulingHorizon { get; set; }

        [DataMember]
        public int BookingWindowInDays { get; set; }

        [DataMember]
        public int MaximumDurationInMinutes { get; set; }

        [DataMember]
        public int MaximumConflictInstances { get; set; }

        [DataMember]
        public int ConflictPercentageAllowed { get; set; }

        [DataMember]
        public bool ForwardRequestsToDelegates { get; set; }

        [DataMember]
        public bool DeleteAttachments { get; set; }

        [DataMember]
        public bool DeleteComments { get; set; }

        [DataMember]
        public bool DeleteSubject { get; set; }

        [DataMember]
        public bool DeleteNonCalendarItems { get; set; }

        [DataMember]
        public bool AddOrganizerToSubject { get; set; }

        [DataMember]
        public bool RemovePrivateProperty { get; set; }

        [DataMember]
        public bool OrganizerInfo { get; set; }

        [DataMember]
        public bool AddAdditionalResponse { get; set; }

        [DataMember]
        public string AdditionalResponse { get; set; }

        [DataMember]
        public bool TentativePendingApproval { get; set; }

        [DataMember]
        public bool AllRequestOutOfPolicy { get; set; }

        [DataMember]
        public bool AllBookInPolicy { get; set; }

        [DataMember]
        public bool AllRequestInPolicy { get; set; }
    }
}
