using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// A group of the site at SiteUrl (by GroupName), with its permission levels (roles) and the
    /// logins of its members.
    /// </summary>
    [DataContract]
    public class SharePointGroupPDto : SharePointServerSettingsPDto
    {
        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Owner { get; set; }

        [DataMember]
        public List<string> Roles { get; set; }

        [DataMember]
        public List<string> Members { get; set; }
    }
}
