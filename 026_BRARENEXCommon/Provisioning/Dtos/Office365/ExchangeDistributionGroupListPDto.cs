using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class ExchangeDistributionGroupListPDto
    {
        [DataMember]
        public List<ExchangeGroupSettingPDto> Groups { get; set; }
    }
}
