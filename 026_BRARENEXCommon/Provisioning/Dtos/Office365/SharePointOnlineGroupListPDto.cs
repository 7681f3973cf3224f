using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineGroupListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<SharePointOnlineGroupPDto> Groups { get; set; }
    }
}
