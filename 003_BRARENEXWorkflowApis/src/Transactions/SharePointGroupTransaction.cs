#region Using Directive
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Provisioning.Endpoints.Interfaces;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements the SharePoint group operations: the groups of a site, kept on the site's farm with
    /// their permission levels (roles) and members.
    /// </summary>
    public class SharePointGroupTransaction : TransactionBase, ISharePointGroupTransaction
    {
        #region Private Members
        private IEndpointsTransaction _endpoints;
        #endregion

        #region Public Members
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Makes the group on the site (SiteId) with its roles and first members.
        /// </summary>
        public StatusDto AddSharePointGroup(SharePointGroupDto sharePointGroupDto)
        {
            return OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) =>
            {
                var added = endpoint.AddSharePointSiteGroup(Group(role, site, sharePointGroupDto));
                if (added == null || !added.IsSucceed)
                {
                    return OrganizationTransaction.Refused(added?.StatusMessage ?? Messages.Failure);
                }
                return new StatusDto { IsSuccess = true, Message = Messages.AddedSuccessfully };
            });
        }

        public StatusDto DeleteSharePointGroup(SharePointGroupDeleteDto groupDeleteDto)
        {
            return OnFarm(groupDeleteDto.SiteUrl, (endpoint, role, site) =>
                Done(endpoint.DeleteSharePointGroup(SharePointSiteTransaction.Settings(role, new SharePointGroupPDto { SiteUrl = site.SiteUrl, GroupName = groupDeleteDto.GroupName }))));
        }

        /// <summary>
        /// The groups of the site, with their roles.
        /// </summary>
        public SharePointGroupListDto GetSharePointSiteGroups(SharePointSiteDto spSiteDto)
        {
            var list = new SharePointGroupListDto { SharePointGroups = new List<SharePointGroupDto>() };
            var status = OnFarm(spSiteDto.SPSiteId.ToString(), (endpoint, role, site) =>
            {
                var groups = endpoint.GetSharePointSiteGroups(SharePointSiteTransaction.Settings(role, new SharePointSitePDto { SiteUrl = site.SiteUrl }));
                list.SharePointGroups = (groups?.Groups ?? new List<SharePointGroupPDto>()).Select(g => new SharePointGroupDto
                {
                    GroupName = g.GroupName,
                    Description = g.Description,
                    GroupAdministrator = g.Owner,
                    SiteId = site.SPSiteId.ToString(),
                    SiteUrl = site.SiteUrl,
                    OrganizationId = site.OrganizationId,
                    SharePointRoles = (g.Roles ?? new List<string>()).Select(r => new SharePointRoleDto { RoleName = r }).ToList(),
                    SharePointUsersLogin = g.Members ?? new List<string>()
                }).ToList();
                return Done(groups);
            });
            list.TotalRecords = list.SharePointGroups.Count;
            return Copy(status, list);
        }

        /// <summary>
        /// The members of the group.
        /// </summary>
        public SharePointUserListDto GetSharePointGroupUsers(SharePointGroupDto sharePointGroupDto)
        {
            var list = new SharePointUserListDto { SPUsers = new List<SharePointUserDto>() };
            var status = OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) =>
            {
                var users = endpoint.GetSharePointGroupUsers(SharePointSiteTransaction.Settings(role, new SharePointGroupPDto { SiteUrl = site.SiteUrl, GroupName = sharePointGroupDto.GroupName }));
                list.SPUsers = (users?.Users ?? new List<SharePointUserPDto>())
                    .Select(u => new SharePointUserDto { UserName = u.LoginName, UserLogin = u.LoginName, DisplayName = u.DisplayName, UserEmailAddress = u.Email, SiteId = site.SPSiteId, SiteUrl = site.SiteUrl }).ToList();
                return Done(users);
            });
            list.TotalRecords = list.SPUsers.Count;
            return Copy(status, list);
        }

        /// <summary>
        /// The permission levels the group holds on its site.
        /// </summary>
        public SharePointRoleListDto GetSharePointGroupRoles(SharePointGroupDto sharePointGroupDto)
        {
            var list = new SharePointRoleListDto { SharePointRoles = new List<SharePointRoleDto>() };
            var status = OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) =>
            {
                var roles = endpoint.GetSharePointGroupRoles(SharePointSiteTransaction.Settings(role, new SharePointGroupPDto { SiteUrl = site.SiteUrl, GroupName = sharePointGroupDto.GroupName }));
                list.SharePointRoles = (roles?.Roles ?? new Dictionary<string, string>()).Select(r => new SharePointRoleDto { RoleName = r.Key, Description = r.Value }).ToList();
                return Done(roles);
            });
            return Copy(status, list);
        }

        /// <summary>
        /// Gives the group the roles given, in place of those it held.
        /// </summary>
        public StatusDto UpdateSharePointGroupRoles(SharePointGroupDto sharePointGroupDto)
        {
            return OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) => Done(endpoint.UpdateSharePointGroupRoles(Group(role, site, sharePointGroupDto))));
        }

        public StatusDto AddSharePointGroupUsers(SharePointGroupDto sharePointGroupDto)
        {
            return OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) => Done(endpoint.AddSharePointGroupUsers(Group(role, site, sharePointGroupDto))));
        }

        public StatusDto RemoveSharePointGroupUsers(SharePointGroupDto sharePointGroupDto)
        {
            return OnFarm(sharePointGroupDto.SiteId, (endpoint, role, site) => Done(endpoint.RemoveSharePointGroupUsers(Group(role, site, sharePointGroupDto))));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Runs the change on the farm of the site given by its id (or URL); refuses an unknown site.
        /// </summary>
        private StatusDto OnFarm(string siteIdOrUrl, Func<ISharePointServerEndpoint, ServerRoleDto, SharePointSiteDto, StatusDto> change)
        {
            var sites = ResolveType<ISharePointSiteTransaction>();
            int siteId;
            var site = int.TryParse(siteIdOrUrl, out siteId)
                ? sites.GetSharePointSiteDetails(siteId)
                : sites.GetAllSharePointSites(new SharePointSiteSearchDto()).SPSites.FirstOrDefault(s => string.Equals(s.SiteUrl, siteIdOrUrl, StringComparison.OrdinalIgnoreCase));
            var role = site == null ? null : ResolveType<IServersTransaction>().GetServerRoleDetails(site.ServerRoleId);
            if (role?.SharePointRoleSettings == null)
            {
                return OrganizationTransaction.Refused(SharePointMessages.SiteNotFound);
            }
            using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
            {
                return change(endpoint, role, site);
            }
        }

        private static SharePointGroupPDto Group(ServerRoleDto role, SharePointSiteDto site, SharePointGroupDto group)
        {
            return SharePointSiteTransaction.Settings(role, new SharePointGroupPDto
            {
                SiteUrl = site.SiteUrl,
                GroupName = group.GroupName,
                Description = group.Description,
                Owner = group.GroupAdministrator,
                Roles = (group.SharePointRoles ?? new List<SharePointRoleDto>()).Where(r => !string.IsNullOrWhiteSpace(r.RoleName)).Select(r => r.RoleName).ToList(),
                Members = (group.SharePointUsersLogin ?? new List<string>()).ToList()
            });
        }

        private static StatusDto Done(StatusPDto status)
        {
            return status != null && status.IsSucceed ? new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully } : OrganizationTransaction.Refused(status?.StatusMessage ?? Messages.Failure);
        }

        private static T Copy<T>(StatusDto status, T result) where T : StatusDto
        {
            result.IsSuccess = status.IsSuccess;
            result.ErrorCode = status.ErrorCode;
            result.Message = status.IsSuccess ? null : status.Message;
            return result;
        }

        #endregion
    }
}
