using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    [DataContract]
    public class SharePointOnlineWebTemplateListPDto
    {
        [DataMember]
        public System.Collections.Generic.List<SharePointOnlineWebTemplatePDto> Templates { get; set; }
    }
}
