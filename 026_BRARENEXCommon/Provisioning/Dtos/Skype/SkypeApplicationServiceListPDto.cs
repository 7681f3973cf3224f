using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Skype
{
    /// <summary>
    /// The application services of the Skype for Business deployment, by identity.
    /// </summary>
    [DataContract]
    public class SkypeApplicationServiceListPDto : StatusPDto
    {
        [DataMember]
        public List<string> ApplicationServices { get; set; }
    }
}
