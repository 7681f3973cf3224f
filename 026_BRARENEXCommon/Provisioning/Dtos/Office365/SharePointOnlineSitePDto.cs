using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineSitePDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Template { get; set; }

        [DataMember]
        public string Lcid { get; set; }

        [DataMember]
        public string TimeZoneId { get; set; }

        [DataMember]
        public string Owner { get; set; }

        [DataMember]
        public int StorageQuota { get; set; }

        [DataMember]
        public int ResourceQuota { get; set; }
    }
}
