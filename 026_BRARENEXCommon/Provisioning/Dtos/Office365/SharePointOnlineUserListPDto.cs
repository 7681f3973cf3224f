using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineUserListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<SharePointOnlineUserPDto> Users { get; set; }
    }
}
