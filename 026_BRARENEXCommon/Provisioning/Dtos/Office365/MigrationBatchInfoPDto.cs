using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class MigrationBatchInfoPDto
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public int TotalCount { get; set; }

        [DataMember]
        public int SyncedCount { get; set; }

        [DataMember]
        public int FinalizedCount { get; set; }

        [DataMember]
        public int FailedCount { get; set; }

        [DataMember]
        public string MigrationType { get; set; }

        [DataMember]
        public string BatchDirection { get; set; }

        [DataMember]
        public string CreationDateTime { get; set; }

        [DataMember]
        public string StartDateTime { get; set; }

        [DataMember]
        public string TargetDeliveryDomain { get; set; }

        [DataMember]
        public string SourceEndPoint { get; set; }

        [DataMember]
        public string TargetEndPoint { get; set; }

        [DataMember]
        public string CompleteAfter { get; set; }

        [DataMember]
        public string InitialSyncDateTime { get; set; }

        [DataMember]
        public string InitialSyncDuration { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string LastSyncedTime { get; set; }
    }
}
