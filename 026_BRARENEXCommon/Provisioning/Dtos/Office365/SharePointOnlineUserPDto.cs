using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineUserPDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string SiteUrl { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }
    }
}
