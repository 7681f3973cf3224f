using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Databases
{
    /// <summary>
    /// Whether a connection to the database could be made.
    /// </summary>
    [DataContract]
    public class ConnectivityPDto
    {
        [DataMember]
        public bool IsConnected { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
