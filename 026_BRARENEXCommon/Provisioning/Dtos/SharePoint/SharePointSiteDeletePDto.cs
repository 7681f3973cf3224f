using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// The site collection or subsite at SiteUrl, to delete with everything under it.
    /// </summary>
    [DataContract]
    public class SharePointSiteDeletePDto : SharePointServerSettingsPDto
    {
        [DataMember]
        public string SiteUrl { get; set; }
    }
}
