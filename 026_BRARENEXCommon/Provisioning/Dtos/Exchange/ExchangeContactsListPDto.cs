using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The mail contacts of an organization.
    /// </summary>
    [DataContract]
    public class ExchangeContactsListPDto
    {
        [DataMember]
        public List<ExchangeContactSettingPDto> Contacts { get; set; }
    }
}
