using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineUpdateGroupUsersPDto
    {
        [DataMember]
        public SharePointOnlineGroupPDto Group { get; set; }

        [DataMember]
        public System.Collections.Generic.List<string> UsersToAdd { get; set; }

        [DataMember]
        public System.Collections.Generic.List<string> UsersToRemove { get; set; }
    }
}
