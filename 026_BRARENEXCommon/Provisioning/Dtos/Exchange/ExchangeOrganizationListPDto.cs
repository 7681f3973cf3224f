using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// Organizations of an Exchange server.
    /// </summary>
    [DataContract]
    public class ExchangeOrganizationListPDto
    {
        [DataMember]
        public List<ExchangeOrganizationPDto> Organizations { get; set; }
    }
}
