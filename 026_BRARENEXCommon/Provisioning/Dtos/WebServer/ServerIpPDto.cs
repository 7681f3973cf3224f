using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.WebServer
{
    [DataContract]
    public class ServerIpPDto
    {
        /// <summary>
        /// An address the server answers at.
        /// </summary>
        [DataMember]
        public string IpAddress { get; set; }
    }
}
