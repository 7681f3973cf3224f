/*
 * Runs SharePoint Online site operations for an organization's Office 365 tenant: listing,
 * reading, adding and deleting sites, fetching web templates, and setting up a site's template
 * user. Most operations load the organization's stored Office 365 details (tenant name, admin URL,
 * global administrator credentials) through short-lived units of work. They copy those details
 * onto the request DTO, then hand it to helper methods or to a WCF endpoint client. Adding a site
 * first tops up the organization's bandwidth and storage records when it has a subscriber period,
 * and only then creates the site. Deleting a site also removes its template user through the
 * endpoint client when the stored site records a template id.
 */
using System;
using System.Linq;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using AutoMapper.QueryableExtensions;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class Office365SharePointSiteTransaction : Office365BaseTransaction, IOffice365SharePointSiteTransaction
    {
        /// <summary>
        /// Backing field for Endpoints; a value assigned through the setter is used as is,
        /// otherwise the getter creates an EndpointsTransaction on first access and reuses it
        /// afterwards.
        /// </summary>
        private IEndpointsTransaction _endpointTransactions;
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return _endpointTransactions ?? (_endpointTransactions = new EndpointsTransaction());
            }
            set
            {
                _endpointTransactions = value;
            }
        }

        private ILicenseTransaction _licenseTransaction;
        /// <summary>
        /// Unlike Endpoints, License has no default; it stays null until something assigns it.
        /// </summary>
        public ILicenseTransaction License
        {
            get
            {
                return _licenseTransaction;
            }
            set
            {
                _licenseTransaction = value;
            }
        }

        /// <summary>
        /// Returns the organization with the given id, projected with the OrganizationType.Core
        /// mapping, or null when no row matches; FirstOrDefault runs the query before the unit of
        /// work is disposed.
        /// </summary>
        private Organization GetOrganizationDetails(int organizationId)
        {
            // Get Organization Details
            using (var unitOfWork = UnitOfWorkManager.GetUnitOfWork())
            {
                return unitOfWork.GetRepository<Organization>()
                    .Query(o => o.Id == organizationId)
                    .SelectFor<Organization>(OrganizationType.Core)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Runs only when the organization has at least one subscriber period, taking the one with
        /// the highest Id. Changes are made on the caller's unit of work rather than a new one.
        /// </summary>
        private void UpdateBandwidth(BRARENEX.DAL.Core.Interfaces.IUnitOfWork unitOfWork, int organizationId, int subscriberId)
        {
            // Get Subscriber Details
            var subscriber = unitOfWork.GetRepository<OrganizationSubscriberPeriod>().Query(o => o.OrganizationId == organizationId).OrderByDescending(o => o.Id).FirstOrDefault();

            if (subscriber != null)
            {
                // The bandwidth row with the highest Id is treated as the organization's current
                // one.
                var currentBandwidth = unitOfWork.GetRepository<OrganizationBandwidth>().Query(o => o.OrganizationId == organizationId).OrderByDescending(o => o.Id).FirstOrDefault();
                // When no bandwidth row exists yet, the else branch seeds the first one with size
                // and remaining amount both set to the full value.
                if (currentBandwidth != null)
                {
                    // Total is size plus remaining plus current usage. Example: size 100 GB, left
                    // 40 GB, usage 70 GB gives 210 GB; with a limit of 200 GB a new row is added,
                    // while any total below the limit leaves the data unchanged.
                    var bandwidth = currentBandwidth.BandwidthSize + currentBandwidth.BandwidthLeft;
                    var currentUsage = GetBandwidthUsage(organizationId);

                    bandwidth = bandwidth + currentUsage;

                    var maxBandwidth = HCSettings.BandwidthLimit;
                    if (bandwidth >= maxBandwidth)
                    {
                        bandwidth = 1099511627776;

                        // Add a 1 TB Bandwidth
                        unitOfWork.GetRepository<OrganizationBandwidth>().Add(new OrganizationBandwidth()
                        {
                            OrganizationId = organizationId,
                            CreatedOn = DateTime.UtcNow,
                            BandwidthSize = bandwidth,
                            BandwidthLeft = bandwidth,
                        });

                        // Saves straight away, so the new row is persisted before the caller's own
                        // Save runs.
                        unitOfWork.Save();
                    }
                }
                else
                {
                    // Add a 1 TB Bandwidth
                    unitOfWork.GetRepository<OrganizationBandwidth>().Add(new OrganizationBandwidth()
                    {
                        OrganizationId = organizationId,
                        CreatedOn = DateTime.UtcNow,
                        BandwidthSize = 1099511627776,
                        BandwidthLeft = 1099511627776,
                    });

                    unitOfWork.Save();
                }
            }
        }

        /// <summary>
        /// Passes the search criteria straight to GetAllSharePointSites and returns its result
        /// unchanged.
        /// </summary>
        public SharePointSiteListDto GetAllOffice365SharePointSites(SharePointSiteSearchDto searchDetails)
        {
            return GetAllSharePointSites(searchDetails);
        }

        /// <summary>
        /// Passes the id straight to GetSharePointSiteDetails and returns its result unchanged.
        /// </summary>
        public SharePointSiteDto GetOffice365SharePointSiteDetails(int sharePointSiteId)
        {
            return GetSharePointSiteDetails(sharePointSiteId);
        }

        /// <summary>
        /// When the organization is not found, no site is created and an empty
        /// Office365SharePointSiteDto is returned.
        /// </summary>
        public Office365SharePointSiteDto AddOffice365SharePointSite(Office365SharePointSiteDto sharePointSiteDto)
        {
            Logger.Trace("Office365SharePointSiteTransaction - Start of AddOffice365SharePointSite");

            var spSite = new Office365SharePointSiteDto();
            var organization = GetOrganizationDetails(sharePointSiteDto.OrganizationId);

            if (organization != null)
            {
                // Tenant name, admin URL and global administrator credentials come from the stored
                // organization, overwriting any values the caller put on the DTO.
                sharePointSiteDto.TenantName = organization.Office365Details.TenantName;
                sharePointSiteDto.TenantAdminUrl = organization.Office365Details.TenantAdminUrl;
                sharePointSiteDto.TenantAdministratorEmailAddress = organization.Office365Details.GlobalAdministratorEmailAddress;
                sharePointSiteDto.TenantAdministratorPassword = organization.Office365Details.GlobalAdministratorPassword;

                // Tenant id and administrator identity are read live from the tenant through
                // GetSharePointTenantDetails, which opens its own unit of work.
                SharePointOnlineTenantDetailsDto sharePointTenantDetails = GetSharePointTenantDetails(organization.Id);

                sharePointSiteDto.TenantId = sharePointTenantDetails.TenantId;
                sharePointSiteDto.TenantAdministratorLoginName = sharePointTenantDetails.TenantAdministrator.UserPrincipalName;
                sharePointSiteDto.TenantAdministratorAccountId = sharePointTenantDetails.TenantAdministrator.UserId;

                // Update the Bandwidth and Storage
                using (var unitOfWork = UnitOfWorkManager.GetUnitOfWork())
                {
                    // Bandwidth and storage are updated only when a subscriber period exists. Both
                    // updates share this unit of work, and the Save below persists whatever is
                    // still pending on it.
                    var subscriber = unitOfWork.GetRepository<OrganizationSubscriberPeriod>().Query(o => o.OrganizationId == organization.Id).OrderByDescending(o => o.Id).FirstOrDefault();
                    if (subscriber != null)
                    {
                        UpdateBandwidth(unitOfWork, organization.Id, subscriber.Id);
                        UpdateStorage(unitOfWork, organization.Id, subscriber.Id);

                        unitOfWork.Save();
                    }
                }

                // The site is created only after the bandwidth and storage updates, and outside
                // their unit of work.
                spSite = AddSharePointSite(sharePointSiteDto);
            }

            Logger.Trace("Office365SharePointSiteTransaction - End of AddOffice365SharePointSite");

            return spSite;
        }

        public SharePointOnlineWebTemplateListDto GetOffice365WebTemplates(SharePointGetWebTemplateDto webTemplateDto)
        {
            SharePointOnlineWebTemplateListDto webTemplates = new SharePointOnlineWebTemplateListDto();
            // The client is disposed by the using block; the empty list created above is replaced
            // by whatever GetWebTemplates returns.
            using (var wcfClient = new Amazon.EndPoints.Client())
            {
                webTemplates = wcfClient.GetWebTemplates(webTemplateDto);
            }

            return webTemplates;
        }

        /// <summary>
        /// Returns the status from DeleteSharePointSite, or an empty StatusDto when the
        /// organization is not found.
        /// </summary>
        public StatusDto DeleteOffice365SharePointSite(Office365SharePointSiteDeleteDto sharePointSiteDelete)
        {
            Logger.Trace("Office365SharePointSiteTransaction - Start of DeleteOffice365SharePointSite");

            var result = new StatusDto();

            var organization = GetOrganizationDetails(sharePointSiteDelete.OrganizationId);

            if (organization != null)
            {
                sharePointSiteDelete.TenantName = organization.Office365Details.TenantName;
                sharePointSiteDelete.TenantAdminUrl = organization.Office365Details.TenantAdminUrl;
                sharePointSiteDelete.TenantAdministratorEmailAddress = organization.Office365Details.GlobalAdministratorEmailAddress;
                sharePointSiteDelete.TenantAdministratorPassword = organization.Office365Details.GlobalAdministratorPassword;

                result = DeleteSharePointSite(sharePointSiteDelete);

                SharePointSiteDto sharepointSite;
                using (var unitOfWork = UnitOfWorkManager.GetUnitOfWork())
                {
                    // The site record is read after DeleteSharePointSite has run, using the
                    // OrganizationType.Other mapping.
                    sharepointSite = unitOfWork.GetRepository<SharePointSite>().Query(o => o.Id == sharePointSiteDelete.SharePointSiteId)
                            .SelectFor<SharePointSiteDto>(OrganizationType.Other)
                            .FirstOrDefault();
                }

                if (sharepointSite.UsedTemplateId != null)
                {
                    var siteUser = new UpdateOffice365SharePointSiteUserDto()
                    {
                        OrganizationId = sharePointSiteDelete.OrganizationId,
                        TenantAdminUrl = sharePointSiteDelete.TenantAdminUrl,
                        LicenseKey = sharePointSiteDelete.LicenseKey,
                        TenantAdministratorEmailAddress = sharePointSiteDelete.TenantAdministratorEmailAddress,
                        TenantAdministratorPassword = sharePointSiteDelete.TenantAdministratorPassword,                        
                        SharePointUser = new SharePointOnlineUserChangeDto()
                        {
                            SiteId = sharepointSite.UsedTemplateId.Value,
                            UserLoginName = string.Format("{0}@{1}.onmicrosoft.com", sharepointSite.UsedTemplateLogin, organization.Office365Details.TenantName),
                            AccountId = sharepointSite.UsedTemplateId.Value,
                            Roles = sharePointSiteDelete.Roles
                        }
                    };

                    using (var wcfClient = new Amazon.EndPoints.Client())
                    {
                        wcfClient.RemoveOffice365SharePointSiteUser(siteUser);
                    }
                }

                Logger.Trace("Office365SharePointSiteTransaction - End of DeleteOffice365SharePointSite");
            }


            return result;
        }

        /// <summary>
        /// Looks the organization up by primary key and returns null when it is missing. Otherwise
        /// it queries the tenant with the stored admin URL and global administrator credentials.
        /// </summary>
        public SharePointOnlineTenantDetailsDto GetSharePointTenantDetails(int organizationId)
        {
            SharePointOnlineTenantDetailsDto details = null;

            using (var unitOfWork = UnitOfWorkManager.GetUnitOfWork())
            {
                var organization = unitOfWork.GetRepository<Organization>().GetById(organizationId);
                if (organization != null)
                {
                    details = GetOffice365SharePointTenantDetails(organization.Office365Details.TenantAdminUrl,
                        organization.Office365Details.GlobalAdministratorEmailAddress,
                        organization.Office365Details.GlobalAdministratorPassword);
                }
            }

            return details;
        }

        /// <summary>
        /// Adds the site's template user with a package built from the caller's name details, then
        /// returns the resulting roles along with that user's email and temporary password.
        /// </summary>
        public SharePointRoleListDto GetOffice365SharePointSiteRoles(GetOffice365SharePointSiteRolesDto siteRolesDto)
        {
            SharePointRoleListDto spRoles = new SharePointRoleListDto();
            SharePointOnlineUserSiteDetailsDto siteDetails = new SharePointOnlineUserSiteDetailsDto();

            var organization = GetOrganizationDetails(siteRolesDto.OrganizationId);

            using (var unitOfWork = UnitOfWorkManager.GetUnitOfWork())
            {
                var sharepointSite = unitOfWork.GetRepository<SharePointSite>().Query(o => o.Id == siteRolesDto.SiteId)
                        .SelectFor<SharePointSiteDto>(OrganizationType.Other)
                        .FirstOrDefault();

                // The package name is the description of the license linked to the site.
                UserPackageDto userPackage = new UserPackageDto()
                {
                    FirstName = siteRolesDto.FirstName,
                    LastName = siteRolesDto.LastName,
                    Package = sharepointSite.License.LicenseDescription,
                    Username = siteRolesDto.UserName
                };

                // When the site has no template id, both SiteId and AccountId are sent as 0.
                spRoles = this.AddOffice365SharePointSiteUser(new Office365SharePointSiteUserDto()
                {

                    OrganizationId = organization.Id,
                    TenantAdminUrl = organization.Office365Details.TenantAdminUrl,
                    LicenseKey = sharepointSite.License.LicenseHashKey,
                    TenantAdministratorEmailAddress = organization.Office365Details.GlobalAdministratorEmailAddress,
                    TenantAdministratorPassword = organization.Office365Details.GlobalAdministratorPassword,
                    SharePointUser = new SharePointOnlineUserDto()
                    {
                        SiteId = sharepointSite.UsedTemplateId != null ? sharepointSite.UsedTemplateId.Value : 0,
                        UserLoginName = string.Format("{0}@{1}.onmicrosoft.com", sharepointSite.UsedTemplateLogin, organization.Office365Details.TenantName),
                        AccountId = sharepointSite.UsedTemplateId != null ? sharepointSite.UsedTemplateId.Value : 0,
                        UserPackage = userPackage
                    }
                });

                // Uses the same login format as the user that was just added. string.Format turns
                // a null TempPassword into an empty string.
                spRoles.MemberEmail = string.Format("{0}@{1}.onmicrosoft.com", sharepointSite.UsedTemplateLogin, organization.Office365Details.TenantName);
                spRoles.MemberPassword = string.Format("{0}", siteRolesDto.TempPassword);

                // Looks up that user's site details with the same tenant credentials, license key
                // and template ids, but without a package.
                siteDetails = this.GetOffice365SharePointSiteUserDetails(new Office365SharePointSiteUserDto()
                {
                    OrganizationId = organization.Id,
                    TenantAdminUrl = organization.Office365Details.TenantAdminUrl,
                    LicenseKey = sharepointSite.License.LicenseHashKey,
                    TenantAdministratorEmailAddress = organization.Office365Details.GlobalAdministratorEmailAddress,
                    TenantAdministratorPassword = organization.Office365Details.GlobalAdministratorPassword,
                    SharePointUser = new SharePointOnlineUserDto()
                    {
                        SiteId = sharepointSite.UsedTemplateId != null ? sharepointSite.UsedTemplateId.Value : 0,
                        UserLoginName = string.Format("{0}@{1}.onmicrosoft.com", sharepointSite.UsedTemplateLogin, organization.Office365Details.TenantName),
                        AccountId = sharepointSite.UsedTemplateId != null ? sharepointSite.UsedTemplateId.Value : 0
                    }
                });
            }

            // Returns the roles from AddOffice365SharePointSiteUser with the member email and
            // password filled in.
            return spRoles;
        }
    }
}
