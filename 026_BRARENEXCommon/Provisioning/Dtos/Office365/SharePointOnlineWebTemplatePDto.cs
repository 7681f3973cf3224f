using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineWebTemplatePDto
    {
        [DataMember]
        public Office365CspSettingsPDto Settings { get; set; }

        [DataMember]
        public string CustomerId { get; set; }

        [DataMember]
        public string Lcid { get; set; }

        [DataMember]
        public string TemplateId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
