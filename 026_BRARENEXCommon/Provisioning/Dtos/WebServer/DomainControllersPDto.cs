using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.WebServer
{
    [DataContract]
    public class DomainControllersPDto
    {
        /// <summary>
        /// The names of the domain controllers of the web server's domain.
        /// </summary>
        [DataMember]
        public List<string> DomainControllers { get; set; }
    }
}
