using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos
{
    [DataContract]
    public class FrameworkVersionsPDto
    {
        /// <summary>
        /// The .NET Framework versions installed on the web server.
        /// </summary>
        [DataMember]
        public List<string> Versions { get; set; }
    }
}
