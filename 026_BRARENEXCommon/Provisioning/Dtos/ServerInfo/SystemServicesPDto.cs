using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ServerInfo
{
    /// <summary>
    /// The system services of a server.
    /// </summary>
    [DataContract]
    public class SystemServicesPDto
    {
        [DataMember]
        public List<SystemServicePDto> SystemServices { get; set; }
    }
}
