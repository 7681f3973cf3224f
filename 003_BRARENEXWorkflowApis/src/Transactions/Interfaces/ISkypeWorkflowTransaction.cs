/*
 * Declares Skype workflow calls: add, search, read, delete and read general properties. Others
 * update activation, federation, anonymity, general settings and IVR settings. The three status
 * updates take the same SkypeWorkflowStatusDto, so the method called, not the DTO, decides which
 * status changes.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISkypeWorkflowTransaction
    {
        SkypeWorkflowDto AddWorkflow(SkypeWorkflowDto skypeWorkflowDto);

        SkypeWorkflowListDto ListSkypeWorkflows(SkypeWorkflowSearchDto searchDetails);

        SkypeWorkflowDto GetSkypeWorkflowDetails(int skypeWorkflowId);

        StatusDto DeleteSkypeWorkflow(SkypeWorkflowDeleteDto deleteSkypeWorkflow);

        SkypeWorkflowDto GetSkypeWorkflowGeneralProperties(int workflowId);

        StatusDto UpdateWorkflowActivationStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto);

        StatusDto UpdateWorkflowFederationStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto);

        StatusDto UpdateWorkflowAnonymityStatus(SkypeWorkflowStatusDto skypeWorkflowStatusDto);

        StatusDto UpdateWorkflowGeneralSettings(SkypeWorkflowGeneralSettingsDto skypeWorkflowSettingsDto);

        StatusDto UpdateWorkflowIvrSettings(SkypeWorkflowIvrSettingsDto skypeWorkflowIvrDto);
    }
}
