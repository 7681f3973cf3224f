using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// The size of a database.
    /// </summary>
    [DataContract]
    public class DatabaseSizePDto
    {
        /// <summary>
        /// In MB.
        /// </summary>
        [DataMember]
        public decimal Size { get; set; }
    }
}
