using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.ActiveDirectory
{
    /// <summary>
    /// The domain controllers of a domain.
    /// </summary>
    [DataContract]
    public class DomainControllerListPDto
    {
        [DataMember]
        public List<string> DomainControllers { get; set; }
    }
}
