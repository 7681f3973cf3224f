using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.WebServer
{
    [DataContract]
    public class ServerGarvarenPDto
    {
        /// <summary>
        /// The IPv4 addresses the web server's machine answers at.
        /// </summary>
        [DataMember]
        public List<ServerIpPDto> ServerGarvarenList { get; set; }
    }
}
