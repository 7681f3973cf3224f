using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePointServer;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for assigning SharePoint web applications to users.
    /// </summary>
    public interface ISharePointConfTransaction
    {
        SharePointUserWebApplicationListDto GetUserSPWebApplications(SharePointUserWebApplicationSearchDto webAppSearch);

        StatusDto AssignSPWebApp2User(AssignSharePointWebApplicationDto assignWebAppDto);
    }
}
