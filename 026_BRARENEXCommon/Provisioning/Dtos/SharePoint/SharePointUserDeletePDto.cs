using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// The user (by LoginName) to take off the site at SiteUrl.
    /// </summary>
    [DataContract]
    public class SharePointUserDeletePDto : SharePointServerSettingsPDto
    {
        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string LoginName { get; set; }
    }
}
