using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// Where an instance keeps its database files.
    /// </summary>
    [DataContract]
    public class DatabaseRootPath
    {
        [DataMember]
        public int ServerId { get; set; }

        /// <summary>
        /// Where the instance keeps its database files.
        /// </summary>
        [DataMember]
        public string RootPath { get; set; }
    }
}
