using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The registrar pools of the Skype for Business deployment, by FQDN.
    /// </summary>
    [DataContract]
    public class SkypeRegistrarPoolListPDto : StatusPDto
    {
        [DataMember]
        public List<string> Pools { get; set; }
    }
}
