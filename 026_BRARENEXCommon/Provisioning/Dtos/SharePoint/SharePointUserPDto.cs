using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// A user of the site at SiteUrl (by LoginName), with the permission levels (roles) it holds there.
    /// </summary>
    [DataContract]
    public class SharePointUserPDto : SharePointServerSettingsPDto
    {
        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public List<string> Roles { get; set; }
    }
}
