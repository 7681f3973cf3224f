using System;
using System.Collections.Generic;
using System.Linq;
using SPModels = BRARENEX.Workflow.Apis.Models.SharePointServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class SharePointConfTransaction
    {
        public SPModels.SharePointUserWebApplicationListDto GetUserSPWebApplications(SPModels.SharePointUserWebApplicationSearchDto webAppSearch, int userId, int requestingUserId, int serverRoleId)
        {
            webAppSearch.UserId = userId;
            webAppSearch.ServerRoleId = serverRoleId;
            return GetUserSPWebApplications(webAppSearch);
        }

        /// <summary>
        /// Overwrites the user's web applications: those of the request are assigned, those the user held and the
        /// request leaves out are revoked.
        /// </summary>
        public bool AssignSPWebApp2User(int userId, SPModels.AssignSharePointWebApplicationDto assignWebAppDto, int requestingUserId, int conditionalApiUserId)
        {
            assignWebAppDto.UserId = userId;
            assignWebAppDto.AddedBy = requestingUserId;
            assignWebAppDto.SharePointWebApplications = assignWebAppDto.SharePointWebApplications ?? new List<SPModels.SharePointUserWebApplicationDto>();
            foreach (var webApp in assignWebAppDto.SharePointWebApplications)
            {
                webApp.UserId = userId;
                webApp.AddedBy = requestingUserId;
                webApp.IsDeleted = false;
            }
            // a web application the farm does not serve is refused before the user's are touched
            var served = SharePointWebApplicationProvisioningActionHelper.ListSharePointWebApplications(assignWebAppDto.ServerRoleId, 0).SharePointWebApplications.Select(a => a.Name).ToList();
            if (assignWebAppDto.SharePointWebApplications.Any(w => !served.Contains(w.SharePointWebApplicationName, StringComparer.OrdinalIgnoreCase)))
            {
                return false;
            }
            assignWebAppDto.WebAppAssignMethodBody = assignWebAppDto.WebAppAssignMethodBody ?? assignWebAppDto.SharePointWebApplications;
            assignWebAppDto.WebAppRevokeMethodBody = assignWebAppDto.WebAppRevokeMethodBody ?? SharePointWebApplicationProvisioningActionHelper
                .AssignedWebApplications(assignWebAppDto.ServerRoleId, assignWebAppDto.UserName)
                .Where(held => !assignWebAppDto.SharePointWebApplications.Any(w => string.Equals(w.SharePointWebApplicationName, held.SharePointWebApplicationName, StringComparison.OrdinalIgnoreCase)))
                .Select(held => { held.IsDeleted = true; return held; })
                .ToList();
            return AssignSPWebApp2User(assignWebAppDto).IsSuccess;
        }
    }
}
