using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class MigrationUserPDto
    {
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string MailboxGuid { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string StatusSummary { get; set; }

        [DataMember]
        public string WorkflowStage { get; set; }

        [DataMember]
        public string WorkflowStep { get; set; }

        [DataMember]
        public int SkippedItemCount { get; set; }

        [DataMember]
        public int SyncedItemCount { get; set; }

        [DataMember]
        public string ErrorSummary { get; set; }

        [DataMember]
        public string LastSuccessfulSyncTime { get; set; }
    }
}
