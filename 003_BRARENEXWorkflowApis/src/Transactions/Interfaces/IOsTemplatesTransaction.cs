/*
 * Declares VM OS template operations: search, add or update through one call, read by id, and
 * delete by id with the acting api user.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOsTemplatesTransaction
    {
        VmOsTemplatesDto GetAllOsTemplates(VmOsTemplateSearchDto osTemplateSearch);

        /// <summary>
        /// One method serves both adding and updating, and it returns the template dto.
        /// </summary>
        VmOsTemplateDto AddUpdateOsTemplate(VmOsTemplateDto osTemplate);

        VmOsTemplateDto GetOsTemplateDetails(int osTemplateId);

        StatusDto DeleteOsTemplate(int osTemplateId, int apiUserId);
    }
}
