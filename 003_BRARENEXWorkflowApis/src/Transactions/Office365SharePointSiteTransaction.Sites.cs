using System;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The SharePoint Online sites of the Office 365 organizations: each made in the organization's tenant through the
    /// Office 365 endpoint of its role and kept in sharepointsite (with the tenant's MSOL id).
    /// </summary>
    public partial class Office365SharePointSiteTransaction
    {
        #region Sites

        private SharePointSiteListDto GetAllSharePointSites(SharePointSiteSearchDto searchDetails)
        {
            searchDetails.EnsureValidRange();
            using (var scope = new UnitOfWorkScope())
            {
                var sites = scope.Repository<SharePointSite>().Where(s => !s.IsDeleted && !string.IsNullOrEmpty(s.MSOLId)
                    && (searchDetails.OrganizationId == 0 || s.OrganizationId == searchDetails.OrganizationId)
                    && (searchDetails.OwnerId == 0 || s.OwnerId == searchDetails.OwnerId)
                    && (string.IsNullOrEmpty(searchDetails.SiteName) || OrganizationTransaction.Matches(s.SiteName, searchDetails.SiteName)))
                    .OrderBy(s => s.SiteName).ToList();
                var page = sites.Skip((searchDetails.CurrentPage - 1) * searchDetails.PageSize).Take(searchDetails.PageSize)
                    .SelectFor<SharePointSiteDto>(OrganizationType.Other).ToList();
                // a site's title (SiteTitle) is the name it is kept under
                page.ForEach(s => { s.IsSuccess = true; s.SiteTitle = sites.First(r => r.SPSiteId == s.SPSiteId).SiteName; });
                return new SharePointSiteListDto { IsSuccess = true, TotalRecords = sites.Count, SPSites = page };
            }
        }

        private SharePointSiteDto GetSharePointSiteDetails(int sharePointSiteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var site = scope.Repository<SharePointSite>().Query(s => s.Id == sharePointSiteId && !s.IsDeleted && !string.IsNullOrEmpty(s.MSOLId))
                    .SelectFor<SharePointSiteDto>(OrganizationType.Other).FirstOrDefault();
                if (site == null)
                    return OrganizationTransaction.Refuse(new SharePointSiteDto(), SharePointMessages.SiteNotFound);
                site.IsSuccess = true;
                return site;
            }
        }

        public int GetOrganizationIdBySpSiteId(int sharePointSiteId)
        {
            return GetSharePointSiteDetails(sharePointSiteId).OrganizationId;
        }

        /// <summary>
        /// Makes the site (https://tenant.sharepoint.com/parent path/site name) in the tenant, owned by the tenant's
        /// administrator, and keeps it.
        /// </summary>
        private Office365SharePointSiteDto AddSharePointSite(Office365SharePointSiteDto sharePointSiteDto)
        {
            var organization = GetOrganizationDetails(sharePointSiteDto.OrganizationId);
            var siteUrl = string.Format("https://{0}.sharepoint.com/{1}/{2}", sharePointSiteDto.TenantName, sharePointSiteDto.ParentPath.Trim('/'), sharePointSiteDto.SiteName);
            try
            {
                Endpoints.CreateOffice365SharePointSite(organization.Id, new SharePointOnlineSitePDto
                {
                    SiteUrl = siteUrl, Title = sharePointSiteDto.SiteTitle, Template = sharePointSiteDto.TemplateId, Lcid = sharePointSiteDto.LocaleId,
                    TimeZoneId = sharePointSiteDto.TimeZoneId, Owner = sharePointSiteDto.TenantAdministratorLoginName,
                    StorageQuota = sharePointSiteDto.StorageQuota, ResourceQuota = sharePointSiteDto.ResourceQuota
                });
            }
            catch (HCException ex)
            {
                return OrganizationTransaction.Refuse(sharePointSiteDto, ex.Message);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var site = scope.Repository<SharePointSite>().Add(new SharePointSite
                {
                    OrganizationId = organization.Id, OrganizationName = organization.Name ?? organization.SystemName, OwnerId = organization.OwnerId,
                    ServerRoleId = organization.ServerRoleId, MSOLId = organization.OrganizationMSOLId, SiteUrl = siteUrl, SPHostHeader = siteUrl,
                    SPDomain = sharePointSiteDto.TenantName + ".sharepoint.com", SiteName = sharePointSiteDto.SiteName, SitePath = sharePointSiteDto.ParentPath,
                    SiteLoginName = sharePointSiteDto.TenantAdministratorLoginName, MaxDatabaseSize = sharePointSiteDto.StorageQuota,
                    AddedBy = sharePointSiteDto.Addedby, CreatedDate = DateTime.UtcNow, UpdatedDate = DateTime.UtcNow
                });
                scope.Commit();
                sharePointSiteDto.SPSiteId = site.SPSiteId;
                sharePointSiteDto.RootUrl = siteUrl;
                sharePointSiteDto.OwnerId = organization.OwnerId;
                sharePointSiteDto.IsSuccess = true;
                sharePointSiteDto.Message = Messages.Success;
                return sharePointSiteDto;
            }
        }

        /// <summary>
        /// Removes the site from the tenant; its row is kept, marked deleted, and its users' rows go.
        /// </summary>
        private StatusDto DeleteSharePointSite(Office365SharePointSiteDeleteDto sharePointSiteDelete)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var site = scope.Repository<SharePointSite>().FirstOrDefault(s => s.Id == sharePointSiteDelete.SharePointSiteId
                    && s.OrganizationId == sharePointSiteDelete.OrganizationId && !s.IsDeleted);
                if (site == null)
                    return OrganizationTransaction.Refused(SharePointMessages.SiteNotFound);
                try
                {
                    Endpoints.DeleteOffice365SharePointSite(site.OrganizationId, site.SiteUrl);
                }
                catch (HCException ex)
                {
                    return OrganizationTransaction.Refused(ex.Message);
                }
                site.IsDeleted = true;
                site.DeletedBy = sharePointSiteDelete.DeletedBy;
                site.UpdatedDate = DateTime.UtcNow;
                scope.Repository<SharePointSite>().Update(site);
                foreach (var user in scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().Where(u => u.SiteId == site.SPSiteId).ToList())
                    scope.Repository<BRARENEX.DAL.Models.Office365SharePointUser>().Delete(user);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        #endregion

        #region Allowances

        /// <summary>
        /// The bandwidth the organization has used of what it was given (bytes).
        /// </summary>
        private long GetBandwidthUsage(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<OrganizationBandwidth>().Where(b => b.OrganizationId == organizationId).Sum(b => b.BandwidthSize - b.BandwidthLeft);
            }
        }

        /// <summary>
        /// Gives the organization 1 TB of storage when it has none yet.
        /// </summary>
        private void UpdateStorage(IUnitOfWork unitOfWork, int organizationId, int subscriberId)
        {
            if (unitOfWork.GetRepository<OrganizationStorage>().FirstOrDefault(o => o.OrganizationId == organizationId) == null)
            {
                unitOfWork.GetRepository<OrganizationStorage>().Add(new OrganizationStorage
                {
                    OrganizationId = organizationId, CreatedOn = DateTime.UtcNow, StorageSize = 1099511627776, StorageLeft = 1099511627776
                });
            }
        }

        #endregion

        #region Tenant

        /// <summary>
        /// The SharePoint Online tenant of the organization whose administration site this is, or null when none is.
        /// </summary>
        private SharePointOnlineTenantDetailsDto GetOffice365SharePointTenantDetails(string tenantAdminUrl, string administratorEmailAddress, string administratorPassword)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope())
            {
                organization = scope.Repository<Organization>().Where(o => o.IsO365Organization).FirstOrDefault(o => o.Office365Details.TenantAdminUrl == tenantAdminUrl);
            }
            if (organization == null)
                return null;
            var details = Endpoints.GetOffice365SharePointTenantDetails(organization.Id);
            return new SharePointOnlineTenantDetailsDto
            {
                IsSuccess = true, OrganizationId = organization.Id.ToString(), TenantId = details.TenantId, Title = details.Title,
                StorageQuota = details.StorageQuota, StorageQuotaAllocated = details.StorageQuotaAllocated,
                TenantAdministrator = new SharePointOnlineTenantAdministratorDto { UserPrincipalName = details.AdministratorLoginName ?? administratorEmailAddress, UserId = details.AdministratorUserId }
            };
        }

        private string SiteUrlOf(int organizationId, int siteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SharePointSite>().FirstOrDefault(s => s.OrganizationId == organizationId && s.SiteId == siteId && !s.IsDeleted)?.SiteUrl;
            }
        }

        /// <summary>
        /// Adds the user to the organization's site of the SharePoint id given and answers the site's roles.
        /// </summary>
        private SharePointRoleListDto AddOffice365SharePointSiteUser(Office365SharePointSiteUserDto siteUser)
        {
            var siteUrl = SiteUrlOf(siteUser.OrganizationId, siteUser.SharePointUser.SiteId);
            Endpoints.CreateOffice365SharePointUser(siteUser.OrganizationId, siteUrl, siteUser.SharePointUser.UserLoginName, null);
            var roles = Endpoints.GetOffice365SharePointSiteRoles(siteUser.OrganizationId, siteUrl);
            return new SharePointRoleListDto
            {
                IsSuccess = true,
                SharePointRoles = (roles?.Roles ?? new System.Collections.Generic.List<string>()).Select(r => new SharePointRoleDto { RoleName = r }).ToList()
            };
        }

        /// <summary>
        /// The user as the organization's site of the SharePoint id given holds it.
        /// </summary>
        private SharePointOnlineUserSiteDetailsDto GetOffice365SharePointSiteUserDetails(Office365SharePointSiteUserDto siteUser)
        {
            var user = Endpoints.GetOffice365SharePointUserDetails(siteUser.OrganizationId, SiteUrlOf(siteUser.OrganizationId, siteUser.SharePointUser.SiteId), siteUser.SharePointUser.UserLoginName);
            return new SharePointOnlineUserSiteDetailsDto { IsSuccess = true, UserLoginName = user.UserName, GroupName = user.GroupName };
        }

        #endregion
    }
}
