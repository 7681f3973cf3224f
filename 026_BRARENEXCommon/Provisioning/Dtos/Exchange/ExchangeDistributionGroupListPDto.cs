using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Exchange
{
    /// <summary>
    /// The distribution lists of an organization or of a member.
    /// </summary>
    [DataContract]
    public class ExchangeDistributionGroupListPDto
    {
        [DataMember]
        public List<ExchangeGroupSettingPDto> Groups { get; set; }
    }
}
