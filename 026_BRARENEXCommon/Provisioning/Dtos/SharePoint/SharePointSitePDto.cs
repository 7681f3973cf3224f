using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    /// <summary>
    /// A site collection (or a subsite, under ParentSiteUrl) at SiteUrl in a web application, made
    /// from a template of a locale, with its owner and storage quota (MB).
    /// </summary>
    [DataContract]
    public class SharePointSitePDto : SharePointServerSettingsPDto
    {
        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string ParentSiteUrl { get; set; }

        [DataMember]
        public string WebApplication { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int LocaleId { get; set; }

        [DataMember]
        public string TemplateId { get; set; }

        [DataMember]
        public string OwnerLogin { get; set; }

        [DataMember]
        public string OwnerPassword { get; set; }

        [DataMember]
        public int MaxStorage { get; set; }

        [DataMember]
        public int WarningStorage { get; set; }
    }
}
