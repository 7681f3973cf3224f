using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeMigrationEndpointPDto
    {
        [DataMember]
        public string MigrationEndpointName { get; set; }

        [DataMember]
        public string RemoteServer { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }

        [DataMember]
        public string PrivilegedUserLogin { get; set; }

        [DataMember]
        public string PrivilegedUserPassword { get; set; }

        [DataMember]
        public int MaxConcurrentIncrementalSyncs { get; set; }

        [DataMember]
        public int MaxConcurrentMigrations { get; set; }
    }
}
