using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Cloud OS templates and disk inspection.
    /// </summary>
    public interface ICloudOsTemplatesTransaction
    {
        CloudOsTemplatesDto ListCloudOsTemplates(CloudOsTemplateSearchDto osTemplateSearch);
        CloudOsTemplateDto AddUpdateCloudOsTemplate(CloudOsTemplateDto osTemplate);
        CloudOsTemplateDto GetCloudOsTemplateDetails(int cloudOSTemplateId);
        StatusDto DeleteCloudOsTemplate(int cloudOSTemplateId, int apiUserId);
        /// <summary>
        /// Inspection takes the id of a cloud OS template.
        /// </summary>
        VHDDetailsDto InspectAmazonDisk(int clouOSTemplateId);
    }
}
