using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineRoleListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<string> Roles { get; set; }
    }
}
