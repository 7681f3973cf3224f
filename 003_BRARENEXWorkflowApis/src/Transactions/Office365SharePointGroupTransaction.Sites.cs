using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The groups of an Office 365 organization's SharePoint Online site as the routes name them (by the site's id and
    /// the group's name): each call made on the site's group in the tenant.
    /// </summary>
    public partial class Office365SharePointGroupTransaction
    {
        #region Helpers

        private UnitOfWorkScope CreateUnitOfWorkScope()
        {
            return new UnitOfWorkScope();
        }

        /// <summary>
        /// The organization's tenant as the group client reaches it.
        /// </summary>
        private Office365SharePointTenantDto GetOrganization(int organizationId)
        {
            return Endpoints.GetOffice365SharePointTenant(organizationId);
        }

        private static SharePointSite Site(int siteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SharePointSite>().FirstOrDefault(s => s.Id == siteId && !s.IsDeleted && !string.IsNullOrEmpty(s.MSOLId));
            }
        }

        /// <summary>
        /// The group of the site's name, or null when there is no such site.
        /// </summary>
        private Office365SharePointGroupDto Group(int siteId, string groupName, Office365SharePointGroupDto group = null)
        {
            var site = Site(siteId);
            if (site == null)
                return null;
            group = group ?? new Office365SharePointGroupDto();
            group.GroupName = groupName ?? group.GroupName;
            group.SiteId = siteId.ToString();
            group.SiteUrl = site.SiteUrl;
            group.OrganizationId = site.OrganizationId;
            group.OwnerId = site.OwnerId;
            group.CltOrSrvSecret = GetOrganization(site.OrganizationId).CltOrSrvSecret;
            return group;
        }

        #endregion

        #region By site

        public StatusDto SaveGroup(int siteId, Office365SharePointGroupDto sharePointGroupDto)
        {
            var group = Group(siteId, null, sharePointGroupDto);
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : AddSharePointGroup(group);
        }

        public Office365SharePointGroupListDto GetSharePointGroups(int siteId)
        {
            var site = Site(siteId);
            if (site == null)
                return OrganizationTransaction.Refuse(new Office365SharePointGroupListDto(), SharePointMessages.SiteNotFound);
            return GetSharePointSiteGroups(new SharePointSiteDto
            {
                SPSiteId = siteId, SiteUrl = site.SiteUrl, OrganizationId = site.OrganizationId, CltOrSrvSecret = GetOrganization(site.OrganizationId).CltOrSrvSecret
            });
        }

        public StatusDto DeleteGroup(int siteId, string groupName)
        {
            var group = Group(siteId, groupName);
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : DeleteSharePointGroup(new Office365SharePointGroupDeleteDto
            {
                GroupName = groupName, SiteUrl = group.SiteUrl, OrganizationId = group.OrganizationId, CltOrSrvSecret = group.CltOrSrvSecret
            });
        }

        public SharePointRoleListDto GetGroupRoles(int siteId, string groupName)
        {
            var group = Group(siteId, groupName);
            return group == null ? OrganizationTransaction.Refuse(new SharePointRoleListDto(), SharePointMessages.SiteNotFound) : GetSharePointGroupRoles(group);
        }

        public StatusDto AddRoleToGroup(int siteId, string groupName, IList<SharePointRoleDto> roles)
        {
            var group = Group(siteId, groupName, new Office365SharePointGroupDto { SharePointRoles = roles });
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : AddSharePointGroupRoles(group);
        }

        public StatusDto RemoveRoleFromGroup(int siteId, string groupName, IList<SharePointRoleDto> roles)
        {
            var group = Group(siteId, groupName, new Office365SharePointGroupDto { SharePointRoles = roles });
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : RemoveharePointGroupRoles(group);
        }

        public IList<Office365SharePointUserDto> GetSharePointGroupMembers(int siteId, string groupName)
        {
            var group = Group(siteId, groupName);
            return group == null ? new List<Office365SharePointUserDto>() : GetSharePointGroupUsers(group).SpUsers;
        }

        public StatusDto AddUserToGroup(int siteId, string groupName, IList<SharePointGroupMemberDto> members)
        {
            var group = Group(siteId, groupName, new Office365SharePointGroupDto { SharePointUsers = members?.Select(m => m.UserLogin).ToList() });
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : AddSharePointGroupUsers(group);
        }

        public StatusDto RemoveUserFromGroup(int siteId, string groupName, IList<SharePointGroupMemberDto> members)
        {
            var group = Group(siteId, groupName, new Office365SharePointGroupDto { SharePointUsers = members?.Select(m => m.UserLogin).ToList() });
            return group == null ? OrganizationTransaction.Refused(SharePointMessages.SiteNotFound) : RemoveSharePointGroupUsers(group);
        }

        #endregion
    }
}
