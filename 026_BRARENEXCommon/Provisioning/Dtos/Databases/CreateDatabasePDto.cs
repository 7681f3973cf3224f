using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// A database to create, or whose file sizes change.
    /// </summary>
    [DataContract]
    public class CreateDatabasePDto : DatabaseBasePDto
    {
        /// <summary>
        /// Sizes of the data and log files, in MB.
        /// </summary>
        [DataMember]
        public int DataFileSize { get; set; }

        [DataMember]
        public int LogFileSize { get; set; }
    }
}
