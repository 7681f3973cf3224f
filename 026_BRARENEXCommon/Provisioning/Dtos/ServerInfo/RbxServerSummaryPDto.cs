using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// What a server-info agent finds in a web server's backup: the name-based and IP-based sites and
    /// the database instances (regular, system and conflicting).
    /// </summary>
    [DataContract]
    public class RbxServerSummaryPDto
    {
        [DataMember]
        public Dictionary<string, string> NameBasedGarvarenDic { get; set; }

        [DataMember]
        public Dictionary<string, string> IpBasedGarvarenDic { get; set; }

        [DataMember]
        public List<string> NameBasedGarvaren { get; set; }

        [DataMember]
        public List<string> IpBasedGarvaren { get; set; }

        [DataMember]
        public List<string> SqlInstances { get; set; }

        [DataMember]
        public List<string> MySqlInstances { get; set; }

        [DataMember]
        public List<string> SystemSqlInstances { get; set; }

        [DataMember]
        public List<string> SystemMySqlInstances { get; set; }

        [DataMember]
        public List<string> ConflictedSqlInstances { get; set; }

        [DataMember]
        public List<string> ConflictedMySqlInstances { get; set; }
    }
}
