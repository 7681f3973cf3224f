using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Providers
{
    /// <summary>
    /// The back end's SharePoint Online objects as the Office 365 agent takes them (ConvertDto), and its answers as the
    /// back end gives them (ConvertPDto).
    /// </summary>
    public static class DataConverterDto
    {
        public static SharePointOnlineGroupPDto ConvertDto(Office365SharePointGroupDto group)
        {
            return new SharePointOnlineGroupPDto
            {
                SiteUrl = group.SiteUrl, GroupName = group.GroupName, Description = group.Description, Owner = group.GroupAdministrator,
                Roles = group.SharePointRoles?.Select(r => r.RoleName).ToList(), Users = group.SharePointUsers?.ToList()
            };
        }

        public static SharePointOnlineGroupPDto ConvertDto(Office365SharePointGroupDeleteDto group)
        {
            return new SharePointOnlineGroupPDto { SiteUrl = group.SiteUrl, GroupName = group.GroupName };
        }

        public static SharePointOnlineSitePDto ConvertDto(SharePointSiteDto site)
        {
            return new SharePointOnlineSitePDto { SiteUrl = site.SiteUrl };
        }

        public static StatusDto ConvertPDto(StatusPDto status)
        {
            return new StatusDto { IsSuccess = status.IsSucceed, Message = status.StatusMessage };
        }

        public static Office365SharePointGroupListDto ConvertPDto(SharePointOnlineGroupListPDto groups)
        {
            var list = (groups.Groups ?? new List<SharePointOnlineGroupPDto>()).Select(g => new Office365SharePointGroupDto
            {
                IsSuccess = true, GroupName = g.GroupName, Description = g.Description, GroupAdministrator = g.Owner, SiteUrl = g.SiteUrl
            }).ToList();
            return new Office365SharePointGroupListDto { IsSuccess = true, Groups = list, TotalRecords = list.Count };
        }

        public static SharePointRoleListDto ConvertPDto(SharePointOnlineRoleListPDto roles)
        {
            return new SharePointRoleListDto
            {
                IsSuccess = true, SharePointRoles = (roles.Roles ?? new List<string>()).Select(r => new SharePointRoleDto { RoleName = r }).ToList()
            };
        }
    }
}
