/*
 * Creates, lists, reads, inspects and deletes SharePoint site collections and subsites, keeping
 * each one both on the SharePoint farm and as a SharePointSite row. Every farm call needs a server
 * role with SharePoint settings, taken from ServerRole or, when adding a site collection, from the
 * caller. Settings fills the host and admin account into the request, and a disposable endpoint
 * from Endpoints, keyed by the role's ServerIp, carries it. Writes go farm first: a row is
 * inserted or deleted, and the organization's TotalSharePointSites counter changed, only after the
 * farm reports success, inside one UnitOfWorkScope committed at the end. Reads map rows through
 * ToDto, and the statistics, roles and task lookups build on GetSharePointSiteDetails.
 */
#region Using Directive
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Roles;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Workflow.Apis.Resources;
using System.Web.Http.Results;
using System.Web.Http;
using System.Web;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements the SharePoint site operations: the site collections and subsites of SharePoint
    /// organizations, made on the organization's SharePoint role and kept in sharepointsite.
    /// </summary>
    public class SharePointSiteTransaction : TransactionBase, ISharePointSiteTransaction
    {
        #region Private Members
        /// <summary>
        /// Backing field for Endpoints; it stays null until the getter first runs or a caller sets
        /// it.
        /// </summary>
        private IEndpointsTransaction _endpoints;
        private ILicenseTransaction _license;
        #endregion

        #region Public Members
        #region Endpoints
        public IEndpointsTransaction Endpoints
        {
            // Lazily creates an EndpointsTransaction on first use and reuses it afterwards. A
            // value assigned through the setter is used instead, so every method here reaches the
            // farm through whatever was put in.
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
        #endregion

        #region License
        public ILicenseTransaction License
        {
            get { return _license; }
            set { _license = value; }
        }
        #endregion
        #endregion

        #region Private Methods

        #region Create Connection of SharePoint
        private Organization CreateO365Connection(int organizationId)
        {
            return null;
        }
        #endregion

        #region Check if user is required for WSP or TSP
        private void IsUserRequired(IUnitOfWork unitOfWork, int maximumServerCapacity, int sharePointBuildConfigurationId)
        {
        }
        #endregion

        #endregion

        #region Public Methods

        #region Add new SharePoint Site for the selected server
        /// <summary>
        /// Makes a site collection of a SharePoint organization at http://SPHostHeader.SPDomain on the
        /// organization's SharePoint role, if the owner's plans hold one site more than the owner has.
        /// </summary>
        public SharePointSiteDto AddSharePointSite(SharePointSiteDto sharePointSiteDto,
            ServerRoleDto serverRoleDetails)
        {
            // A null request is rejected up front. The refusals below are returned on the DTO
            // itself, so they need a non-null object to write into.
            if (sharePointSiteDto == null) throw new ArgumentNullException(nameof(sharePointSiteDto));
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(sharePointSiteDto.OrganizationId);
                // The organization's RoleName must equal OrganizationTransaction.SharePointRole,
                // compared case-insensitively. A missing organization gets the same refusal.
                if (organization == null || !string.Equals(organization.RoleName, OrganizationTransaction.SharePointRole, StringComparison.OrdinalIgnoreCase))
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, SharePointMessages.NotASharePointOrganization);
                }
                // Server role details from the caller are used only when they carry
                // SharePointRoleSettings. Otherwise the role is looked up from the organization's
                // own ServerRoleId, so a caller can pass null and still get the organization's
                // role.
                var role = serverRoleDetails?.SharePointRoleSettings != null ? serverRoleDetails : ServerRole(organization.ServerRoleId);
                if (role?.SharePointRoleSettings == null)
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, SharePointMessages.NotASharePointRole);
                }
                var siteUrl = ("http://" + sharePointSiteDto.SPHostHeader.Trim() + "." + sharePointSiteDto.SPDomain.Trim()).ToLowerInvariant();
                var sites = scope.Repository<SharePointSite>();
                // Any existing row with the same URL, ignoring case, blocks creation, whichever
                // organization owns it.
                if (sites.FirstOrDefault(s => string.Equals(s.SiteUrl, siteUrl, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, string.Format(SharePointMessages.SiteExists, siteUrl));
                }
                // The owner's plans must hold one site collection more than the owner already has.
                var held = sites.Where(s => s.OwnerId == organization.OwnerId && !s.IsSubSite).Count();
                // The count runs over all of the owner's site collections in every organization,
                // with subsites excluded. The quota is asked whether held + 1 fits under the
                // SharePointSites resource. For example, an owner holding 3 asks for "4"; on
                // refusal, the message reports the 3 already held.
                if (!IsQuotaOk(new UnitOfWork(), organization.OwnerId, SharePointSitesResourceName, (held + 1).ToString(), sharePointSiteDto.ApiUserId))
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, string.Format(SharePointMessages.SiteQuotaExceeded, held));
                }

                var settings = role.SharePointRoleSettings;
                // Builds the farm request. An empty WebApplication falls back to the role's
                // DefaultWebApp. The warning level is the storage size times the warning
                // percentage over 100; for example, 500 with 80 gives 400.
                var sitePDto = Settings(role, new SharePointSitePDto
                {
                    SiteUrl = siteUrl,
                    WebApplication = string.IsNullOrEmpty(sharePointSiteDto.WebApplication) ? settings.DefaultWebApp : sharePointSiteDto.WebApplication,
                    Title = sharePointSiteDto.SiteTitle,
                    Description = sharePointSiteDto.Description,
                    LocaleId = sharePointSiteDto.LanguageId,
                    TemplateId = sharePointSiteDto.SiteTemplateId,
                    OwnerLogin = sharePointSiteDto.SharePointUserName,
                    OwnerPassword = sharePointSiteDto.SharePointUserPassword,
                    MaxStorage = sharePointSiteDto.DatabaseStorageSize,
                    WarningStorage = sharePointSiteDto.DatabaseStorageSize * sharePointSiteDto.DatabaseWarningEmailPercentage / 100
                });
                // The endpoint is disposed when the block ends. If the farm call fails, nothing
                // has been written to the database yet, so the refusal leaves no row behind.
                using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
                {
                    var made = endpoint.CreateSharePointSite(sitePDto);
                    if (made == null || !made.IsSucceed)
                    {
                        // Passes on the farm's own StatusMessage when there is one. A null result
                        // falls back to the generic failure message.
                        return OrganizationTransaction.Refuse(sharePointSiteDto, made?.StatusMessage ?? Messages.Failure);
                    }
                }

                // The stored row keeps the trimmed host header and domain and the resolved role.
                // Organization and owner data are copied from the organization rather than taken
                // from the request. The owner password is not stored.
                var site = new SharePointSite
                {
                    SPHostHeader = sharePointSiteDto.SPHostHeader.Trim(),
                    SPDomain = sharePointSiteDto.SPDomain.Trim(),
                    SiteName = sharePointSiteDto.SiteTitle,
                    SiteUrl = siteUrl,
                    SiteLoginName = sharePointSiteDto.SharePointUserName,
                    ServerRoleId = role.ServerRoleId,
                    MaxDatabaseSize = sharePointSiteDto.DatabaseStorageSize,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = organization.SystemName,
                    OwnerId = organization.OwnerId,
                    OwnerName = organization.OwnerName,
                    AddedBy = sharePointSiteDto.ApiUserId,
                    CreatedDate = DateTime.Now,
                    UpdatedDate = DateTime.Now
                };
                sites.Insert(site);
                // The organization's site counter is raised in the same commit as the insert, so
                // the row and the counter are saved together. DeleteSharePointSite lowers it again
                // for site collections.
                organization.TotalSharePointSites++;
                scope.Repository<Organization>().Update(organization);
                scope.Commit();

                // The new site's id is read after Commit, so it comes from the saved row.
                sharePointSiteDto.SPSiteId = site.SPSiteId;
                sharePointSiteDto.SiteUrl = siteUrl;
                sharePointSiteDto.ServerRoleId = role.ServerRoleId;
                sharePointSiteDto.OwnerId = organization.OwnerId;
                // The password is cleared from the returned DTO, so the response does not echo it
                // back to the caller.
                sharePointSiteDto.SharePointUserPassword = null;
                sharePointSiteDto.IsSuccess = true;
                sharePointSiteDto.Message = Messages.AddedSuccessfully;
                return sharePointSiteDto;
            }
        }
        #endregion

        #region Get All SharePoint Site List
        /// <summary>
        /// The sites of an organization (or of an owner) under the parent given (0: the site
        /// collections), filtered by name and paged.
        /// </summary>
        public SharePointSiteListDto GetAllSharePointSites(SharePointSiteSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // An OrganizationId or OwnerId of 0 switches off that filter. ParentSiteId must
                // match exactly, so one call lists a single level of the hierarchy. The list is
                // sorted by SiteUrl and materialised before paging.
                var sites = scope.Repository<SharePointSite>().Where(s => (searchDetails.OrganizationId == 0 || s.OrganizationId == searchDetails.OrganizationId)
                                                                         && (searchDetails.OwnerId == 0 || s.OwnerId == searchDetails.OwnerId)
                                                                         && s.ParentSiteId == searchDetails.ParentSiteId
                                                                         && OrganizationTransaction.Matches(s.SiteName, searchDetails.SiteName)
                                                                         && OrganizationTransaction.Matches(s.SPHostHeader, searchDetails.SPHostHeader))
                    .OrderBy(s => s.SiteUrl).ToList();
                // Pages are 1-based. With PageSize 10 and CurrentPage 3, it skips 20 and takes 10;
                // CurrentPage 0 or 1 both start at the first row. A PageSize of 0 or less returns
                // every match.
                var page = searchDetails.PageSize > 0 ? sites.Skip(Math.Max(searchDetails.CurrentPage - 1, 0) * searchDetails.PageSize).Take(searchDetails.PageSize) : sites;
                // TotalRecords counts every filtered match, not just the page returned, so callers
                // can work out the page count.
                return new SharePointSiteListDto { IsSuccess = true, SPSites = page.Select(ToDto).ToList(), TotalRecords = sites.Count };
            }
        }
        #endregion

        #region Get SharePoint Customer Details
        /// <summary>
        /// The site kept with the id, or null.
        /// </summary>
        public SharePointSiteDto GetSharePointSiteDetails(int sharePointSiteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A missing id gives null rather than a refusal DTO. Callers such as
                // GetSharePointSiteRoles and GetSharePointSiteStats treat null as "site not
                // found".
                var site = scope.Repository<SharePointSite>().GetById(sharePointSiteId);
                return site == null ? null : ToDto(site);
            }
        }


        /// <summary>
        /// Wraps the synchronous lookup in an already completed Task. A missing site gives
        /// ResultCode NotFound with no Result. A found one nests a second DTO holding the role id
        /// as ServerId, the organization id and the adding user as CreatedById.
        /// </summary>
        public System.Threading.Tasks.Task<SharePointServerComponentsListDto> GetSharePointSiteDetailsTransaction(int sharePointSiteId)
        {
            var site = GetSharePointSiteDetails(sharePointSiteId);
            return System.Threading.Tasks.Task.FromResult(site == null ? new SharePointServerComponentsListDto { ResultCode = TransactionStatus.NotFound }
                : new SharePointServerComponentsListDto
                {
                    ResultCode = TransactionStatus.Success,
                    Result = new SharePointServerComponentsListDto
                    {
                        ResultCode = TransactionStatus.Success,
                        ServerId = site.ServerRoleId,
                        Server = new SharePointServerComponentDto { OrganizationId = site.OrganizationId },
                        CreatedById = site.AddedBy
                    }
                });
        }
        #endregion

        #region Delete Sharepoint Site
        /// <summary>
        /// Deletes the site (with its subsites) on the farm, then its rows.
        /// </summary>
        public StatusDto DeleteSharePointSite(SharePointSiteDeleteDto deleteDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var sites = scope.Repository<SharePointSite>();
                // A missing site is refused before any farm call is made.
                var site = sites.GetById(deleteDto.SPSiteId);
                if (site == null)
                {
                    return OrganizationTransaction.Refused(SharePointMessages.SiteNotFound);
                }
                // The role is resolved from the site's own stored ServerRoleId, not from the
                // request.
                var role = ServerRole(site.ServerRoleId);
                if (role?.SharePointRoleSettings == null)
                {
                    return OrganizationTransaction.Refused(SharePointMessages.NotASharePointRole);
                }
                using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
                {
                    var sitePDto = Settings(role, new SharePointSiteDeletePDto { SiteUrl = site.SiteUrl });
                    // Subsites and site collections go to separate farm operations, chosen by the
                    // stored IsSubSite flag. If the farm refuses, the method returns before any
                    // row is touched.
                    var deleted = site.IsSubSite ? endpoint.DeleteSharePointSubSite(sitePDto) : endpoint.DeleteSharePointSite(sitePDto);
                    if (deleted == null || !deleted.IsSucceed)
                    {
                        return OrganizationTransaction.Refused(deleted?.StatusMessage ?? Messages.Failure);
                    }
                }
                foreach (var under in sites.Where(s => s.SiteUrl.StartsWith(site.SiteUrl + "/", StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    sites.Delete(under);
                }
                sites.Delete(site);
                var organization = scope.Repository<Organization>().GetById(site.OrganizationId);
                // Only site collections are counted in TotalSharePointSites, matching
                // AddSharePointSite, so deleting a subsite leaves the counter alone. The counter
                // is clamped so it never drops below 0.
                if (organization != null && !site.IsSubSite)
                {
                    organization.TotalSharePointSites = Math.Max(organization.TotalSharePointSites - 1, 0);
                    scope.Repository<Organization>().Update(organization);
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = SharePointMessages.SiteDeleted };
            }
        }

        #endregion

        #region Get Server Roles

        /// <summary>
        /// The permission levels the site offers.
        /// </summary>
        public SharePointRoleListDto GetSharePointSiteRoles(SharePointSiteDto sharePointSiteDto)
        {
            // A missing site and a role without SharePoint settings both end in the same
            // SiteNotFound refusal, with an empty role list.
            var site = GetSharePointSiteDetails(sharePointSiteDto.SPSiteId);
            var role = site == null ? null : ServerRole(site.ServerRoleId);
            if (role?.SharePointRoleSettings == null)
            {
                return OrganizationTransaction.Refuse(new SharePointRoleListDto { SharePointRoles = new List<SharePointRoleDto>() }, SharePointMessages.SiteNotFound);
            }
            using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
            {
                var roles = endpoint.GetSharePointSiteRoles(Settings(role, new SharePointSitePDto { SiteUrl = site.SiteUrl }));
                return new SharePointRoleListDto
                {
                    IsSuccess = roles != null && roles.IsSucceed,
                    SharePointRoles = (roles?.Roles ?? new Dictionary<string, string>()).Select(r => new SharePointRoleDto { RoleName = r.Key, Description = r.Value }).ToList()
                };
            }
        }

        #endregion

        #region Add new SharePoint sub-Site for the selected server
        /// <summary>
        /// Makes a subsite at the parent site's URL + "/" + SPHostHeader, in the parent's organization.
        /// </summary>
        public SharePointSubSiteDto AddSharePointSubSite(SharePointSubSiteDto sharePointSiteDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var sites = scope.Repository<SharePointSite>();
                // The subsite is placed under the parent row. The parent supplies the URL, role,
                // organization and owner, so the request does not need to carry them.
                var parent = sites.GetById(sharePointSiteDto.ParentSiteId);
                if (parent == null)
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, SharePointMessages.SiteNotFound);
                }
                var role = ServerRole(parent.ServerRoleId);
                if (role?.SharePointRoleSettings == null)
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, SharePointMessages.NotASharePointRole);
                }
                var path = sharePointSiteDto.SPHostHeader.Trim().Trim('/').ToLowerInvariant();
                var siteUrl = parent.SiteUrl + "/" + path;
                if (sites.FirstOrDefault(s => string.Equals(s.SiteUrl, siteUrl, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return OrganizationTransaction.Refuse(sharePointSiteDto, string.Format(SharePointMessages.SiteExists, siteUrl));
                }
                // Unlike site collections, subsites get no quota check here, and the
                // organization's counter is not changed.
                using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
                {
                    var made = endpoint.CreateSharePointSubSite(Settings(role, new SharePointSitePDto
                    {
                        SiteUrl = siteUrl,
                        ParentSiteUrl = parent.SiteUrl,
                        Title = sharePointSiteDto.SiteTitle,
                        Description = sharePointSiteDto.Description,
                        LocaleId = sharePointSiteDto.LanguageId,
                        TemplateId = sharePointSiteDto.SiteTemplateId
                    }));
                    if (made == null || !made.IsSucceed)
                    {
                        return OrganizationTransaction.Refuse(sharePointSiteDto, made?.StatusMessage ?? Messages.Failure);
                    }
                }
                // IsSubSite and ParentSiteId tie the row to its parent. GetAllSharePointSites
                // lists it under that ParentSiteId, and DeleteSharePointSite picks it up through
                // the URL prefix.
                var site = new SharePointSite
                {
                    SPHostHeader = path,
                    SPDomain = parent.SPDomain,
                    SitePath = path,
                    SiteName = sharePointSiteDto.SiteTitle,
                    SiteUrl = siteUrl,
                    IsSubSite = true,
                    ParentSiteId = parent.SPSiteId,
                    ServerRoleId = parent.ServerRoleId,
                    OrganizationId = parent.OrganizationId,
                    OrganizationName = parent.OrganizationName,
                    OwnerId = parent.OwnerId,
                    OwnerName = parent.OwnerName,
                    AddedBy = sharePointSiteDto.ApiUserId,
                    CreatedDate = DateTime.Now,
                    UpdatedDate = DateTime.Now
                };
                sites.Insert(site);
                scope.Commit();
                sharePointSiteDto.SPSiteId = site.SPSiteId;
                sharePointSiteDto.SiteUrl = siteUrl;
                sharePointSiteDto.OrganizationId = parent.OrganizationId;
                sharePointSiteDto.IsSubSite = true;
                sharePointSiteDto.IsSuccess = true;
                sharePointSiteDto.Message = Messages.AddedSuccessfully;
                return sharePointSiteDto;
            }
        }

        #endregion

        #region Get SharePoint Site Statistics
        /// <summary>
        /// The site's storage used and quota levels on the farm, in MB.
        /// </summary>
        public SharePointSiteDetailDto GetSharePointSiteStats(SharePointSiteDto sharePointSiteDto)
        {
            var site = GetSharePointSiteDetails(sharePointSiteDto.SPSiteId);
            var role = site == null ? null : ServerRole(site.ServerRoleId);
            if (role?.SharePointRoleSettings == null)
            {
                return OrganizationTransaction.Refuse(new SharePointSiteDetailDto(), SharePointMessages.SiteNotFound);
            }
            using (var endpoint = Endpoints.GetSharePointServerEndpoint(role.ServerIp))
            {
                // The farm request carries only the site URL plus the role's host and admin
                // settings.
                var stats = endpoint.GetSharePointSiteStats(Settings(role, new SharePointSitePDto { SiteUrl = site.SiteUrl }));
                // Sizes come back as the farm reports them. A null result gives zeros with
                // IsSuccess false.
                return new SharePointSiteDetailDto
                {
                    IsSuccess = stats != null && stats.IsSucceed,
                    Message = stats?.StatusMessage,
                    DatabaseStorageUsage = stats?.StorageUsed ?? 0,
                    StorageMaximumLevel = stats?.StorageMaximumLevel ?? 0,
                    StorageWarningLevel = stats?.StorageWarningLevel ?? 0,
                    UsagePercentage = stats != null && stats.StorageMaximumLevel > 0 ? Math.Round(100m * stats.StorageUsed / stats.StorageMaximumLevel, 2) : 0
                };
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// The resource name checked against the owner's plans when a site collection is added.
        /// </summary>
        private const string SharePointSitesResourceName = "SharePointSites";

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            // Resolves IServersTransaction each time it is called. Callers test the result's
            // SharePointRoleSettings before using it.
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// The settings given, filled with the farm's host and account of the SharePoint role.
        /// </summary>
        internal static T Settings<T>(ServerRoleDto role, T settings) where T : SharePointServerSettingsPDto
        {
            // Requires role.SharePointRoleSettings to be non-null, which every caller checks
            // first. The given object is filled in place and returned, so the request can be built
            // inline in the call.
            settings.HostName = role.SharePointRoleSettings.HostName;
            settings.AdminName = role.SharePointRoleSettings.AdminUserName;
            settings.AdminPassword = role.SharePointRoleSettings.AdminUserPassword;
            return settings;
        }

        private static SharePointSiteDto ToDto(SharePointSite site)
        {
            // MaxDatabaseSize is copied into both MaxDatabaseSize and DatabaseStorageSize.
            // IsSuccess is set to true, so a found site reads as a successful result.
            return new SharePointSiteDto
            {
                SPSiteId = site.SPSiteId,
                SPHostHeader = site.SPHostHeader,
                SPDomain = site.SPDomain,
                ServerRoleId = site.ServerRoleId,
                MaxDatabaseSize = site.MaxDatabaseSize,
                DatabaseStorageSize = site.MaxDatabaseSize,
                IsSubSite = site.IsSubSite,
                ParentSiteId = site.ParentSiteId,
                SitePath = site.SitePath,
                SiteUrl = site.SiteUrl,
                SiteTitle = site.SiteName,
                SharePointUserName = site.SiteLoginName,
                OrganizationId = site.OrganizationId,
                OrganizationName = site.OrganizationName,
                OwnerId = site.OwnerId,
                OwnerName = site.OwnerName,
                AddedBy = site.AddedBy,
                TotalSiteUsers = site.TotalSiteUsers,
                IsSuccess = true
            };
        }

        #endregion

        #endregion
    }
}
