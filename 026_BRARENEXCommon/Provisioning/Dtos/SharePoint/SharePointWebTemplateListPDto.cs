using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.SharePoint
{
    [DataContract]
    public class SharePointWebTemplateListPDto
    {
        [DataMember]
        public List<SharePointWebTemplatePDto> WebTemplates { get; set; }
    }

    /// <summary>
    /// A site template of the SharePoint farm in one language: its name (e.g. STS#0), title and locale id.
    /// </summary>
    [DataContract]
    public class SharePointWebTemplatePDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int Lcid { get; set; }
    }
}
