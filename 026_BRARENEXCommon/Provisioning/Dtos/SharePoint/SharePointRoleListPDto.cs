using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// Permission levels (roles) of a site, a user or a group: name and description.
    /// </summary>
    [DataContract]
    public class SharePointRoleListPDto : StatusPDto
    {
        [DataMember]
        public Dictionary<string, string> Roles { get; set; }
    }
}
