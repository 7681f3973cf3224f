using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineUpdateGroupRolesPDto
    {
        [DataMember]
        public SharePointOnlineGroupPDto Group { get; set; }

        [DataMember]
        public System.Collections.Generic.List<string> RolesToAdd { get; set; }

        [DataMember]
        public System.Collections.Generic.List<string> RolesToRemove { get; set; }
    }
}
