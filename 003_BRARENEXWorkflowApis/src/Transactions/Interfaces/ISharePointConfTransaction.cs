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

        /// <summary>
        /// The web applications of the role's farm, those of the user marked assigned.
        /// </summary>
        SharePointUserWebApplicationListDto GetUserSPWebApplications(SharePointUserWebApplicationSearchDto webAppSearch, int userId, int requestingUserId, int serverRoleId);

        /// <summary>
        /// Gives the user the web applications of the request in place of those it held; whether that was done.
        /// </summary>
        bool AssignSPWebApp2User(int userId, AssignSharePointWebApplicationDto assignWebAppDto, int requestingUserId, int conditionalApiUserId);
    }
}
