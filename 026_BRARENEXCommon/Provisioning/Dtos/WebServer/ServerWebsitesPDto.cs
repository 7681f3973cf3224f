using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.WebServer
{
    [DataContract]
    public class ServerWebsitesPDto
    {
        /// <summary>
        /// The names of the websites the web server holds.
        /// </summary>
        [DataMember]
        public List<string> WebsiteNames { get; set; }
    }
}
