using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The domain controllers the Exchange organization's agent sees.
    /// </summary>
    [DataContract]
    public class DomainControllerListPDto
    {
        [DataMember]
        public List<DomainControllerPDto> DomainControllers { get; set; } = new List<DomainControllerPDto>();
    }
}
