/*
 * Resource metadata with Exchange, SharePoint and billing-cycle parts; XmlSerializer names its
 * root element Metadata.
 */
using System.Xml.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    [XmlRoot(ElementName = "Metadata")]
    public class ResourceMetadataDto
    {
        public ExcangeResourceMetadataDto Exchange { get; set; }
        public SharepointResourceMetadataDto Sharepoint { get; set; }
        public string SupportedBillingCycles { get; set; }
    }
}
