using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// The users of a site or of a group.
    /// </summary>
    [DataContract]
    public class SharePointUserListPDto : StatusPDto
    {
        [DataMember]
        public List<SharePointUserPDto> Users { get; set; }
    }
}
