// Stand-in for the SharePoint server provisioning agent (the agent behind ISharePointServerService
// that WinSharePointServerEndpoint calls over WCF). It keeps the site collections and subsites it is
// told to make (title, template, locale, owner, storage quota) in memory and answers from them; no
// SharePoint farm is reached. A site URL is held by one site only; deleting a site deletes its
// subsites. Operations no job calls are refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using BRARENEX.Provisioning.Endpoints.SharePointServerService;

namespace BRARENEX.Stubs.SharePointAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SharePointAgentStandIn : ISharePointServerService
    {
        #region Class Variables

        /// <summary>
        /// The permission levels every new site has.
        /// </summary>
        private static readonly Dictionary<string, string> _siteRoles = new Dictionary<string, string>
        {
            { "Full Control", "Has full control." },
            { "Design", "Can view, add, update, delete, approve, and customize." },
            { "Edit", "Can add, edit and delete lists; can view, add, update and delete list items and documents." },
            { "Contribute", "Can view, add, update, and delete list items and documents." },
            { "Read", "Can view pages and list items and download documents." }
        };

        private readonly Dictionary<string, SharePointSitePDto> _sites = new Dictionary<string, SharePointSitePDto>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Class Methods

        /// <summary>
        /// The site (collection or subsite) kept at the URL, or null.
        /// </summary>
        public SharePointSitePDto SiteOf(string siteUrl)
        {
            lock (_sites)
            {
                SharePointSitePDto site;
                return siteUrl != null && _sites.TryGetValue(siteUrl.TrimEnd('/'), out site) ? site : null;
            }
        }

        private static StatusPDto Status(bool succeeded, string message)
        {
            return new StatusPDto { IsSucceed = succeeded, StatusCode = succeeded ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };
        }

        private StatusPDto Keep(SharePointSitePDto site, bool subSite)
        {
            if (string.IsNullOrWhiteSpace(site?.SiteUrl))
            {
                return Status(false, "A site URL is required.");
            }
            lock (_sites)
            {
                var url = site.SiteUrl.TrimEnd('/');
                if (_sites.ContainsKey(url))
                {
                    return Status(false, "A site already exists at " + url + ".");
                }
                if (subSite && (site.ParentSiteUrl == null || !_sites.ContainsKey(site.ParentSiteUrl.TrimEnd('/'))))
                {
                    return Status(false, "No site exists at " + site.ParentSiteUrl + ".");
                }
                site.SiteUrl = url;
                site.AdminPassword = null;
                _sites[url] = site;
                return Status(true, "Site created.");
            }
        }

        private StatusPDto Remove(SharePointSiteDeletePDto site)
        {
            lock (_sites)
            {
                var url = site?.SiteUrl?.TrimEnd('/');
                if (url == null || !_sites.ContainsKey(url))
                {
                    return Status(false, "No site exists at " + url + ".");
                }
                foreach (var key in _sites.Keys.Where(k => k.Equals(url, StringComparison.OrdinalIgnoreCase) || k.StartsWith(url + "/", StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    _sites.Remove(key);
                }
                return Status(true, "Site deleted.");
            }
        }

        #endregion

        #region Sites

        public StatusPDto CheckConnectivity(SharePointServerSettingsPDto sharePointSettingsPDto) => Status(true, "Connected.");

        public SharePointSitePDto CreateSharePointSite(SharePointSitePDto sitePDto)
        {
            var status = Keep(sitePDto, false);
            sitePDto.IsSucceed = status.IsSucceed;
            sitePDto.StatusCode = status.StatusCode;
            sitePDto.StatusMessage = status.StatusMessage;
            return sitePDto;
        }

        public StatusPDto CreateSharePointSubSite(SharePointSitePDto sitePDto) => Keep(sitePDto, true);

        public StatusPDto DeleteSharePointSite(SharePointSiteDeletePDto sitePDto) => Remove(sitePDto);

        public StatusPDto DeleteSharePointSubSite(SharePointSiteDeletePDto sitePDto) => Remove(sitePDto);

        public SharePointRoleListPDto GetSharePointSiteRoles(SharePointSitePDto sitePDto)
        {
            var site = SiteOf(sitePDto?.SiteUrl);
            return new SharePointRoleListPDto { IsSucceed = site != null, Roles = site == null ? new Dictionary<string, string>() : new Dictionary<string, string>(_siteRoles) };
        }

        public SharePointSiteDetailPDto GetSharePointSiteStats(SharePointSitePDto site)
        {
            var kept = SiteOf(site?.SiteUrl);
            return new SharePointSiteDetailPDto
            {
                IsSucceed = kept != null,
                StatusMessage = kept == null ? "No site exists at " + site?.SiteUrl + "." : null,
                StorageUsed = 0,
                StorageMaximumLevel = kept?.MaxStorage ?? 0,
                StorageWarningLevel = kept?.WarningStorage ?? 0
            };
        }

        #endregion

        #region Not kept by the stand-in

        public SharePointWebApplicationListPDto GetSharePointWebApplications(SharePointServerSettingsPDto sharePointSettingsPDto) => throw new NotSupportedException("GetSharePointWebApplications is not kept by the SharePoint stand-in");
        public SharePointWebTemplateListPDto GetSharePointWebTemplates(SharePointLocalePDto locale) => throw new NotSupportedException("GetSharePointWebTemplates is not kept by the SharePoint stand-in");
        public SharePointLocaleListPDto GetSharePointLocales(SharePointServerSettingsPDto sharePointSettingsPDto) => throw new NotSupportedException("GetSharePointLocales is not kept by the SharePoint stand-in");
        public SharePointUserPDto AddSharePointUser(SharePointUserPDto user) => throw new NotSupportedException("AddSharePointUser is not kept by the SharePoint stand-in");
        public SharePointGroupPDto AddSharePointSiteGroup(SharePointGroupPDto group) => throw new NotSupportedException("AddSharePointSiteGroup is not kept by the SharePoint stand-in");
        public SharePointGroupListPDto GetSharePointSiteGroups(SharePointSitePDto site) => throw new NotSupportedException("GetSharePointSiteGroups is not kept by the SharePoint stand-in");
        public SharePointUserListPDto GetSharePointGroupUsers(SharePointGroupPDto group) => throw new NotSupportedException("GetSharePointGroupUsers is not kept by the SharePoint stand-in");
        public SharePointRoleListPDto GetSharePointGroupRoles(SharePointGroupPDto group) => throw new NotSupportedException("GetSharePointGroupRoles is not kept by the SharePoint stand-in");
        public StatusPDto UpdateSharePointUser(SharePointUserPDto user) => throw new NotSupportedException("UpdateSharePointUser is not kept by the SharePoint stand-in");
        public SharePointRoleListPDto GetSharePointUserRoles(SharePointUserPDto user) => throw new NotSupportedException("GetSharePointUserRoles is not kept by the SharePoint stand-in");
        public StatusPDto DeleteSharePointUser(SharePointUserDeletePDto user) => throw new NotSupportedException("DeleteSharePointUser is not kept by the SharePoint stand-in");
        public StatusPDto DeleteSharePointGroup(SharePointGroupPDto group) => throw new NotSupportedException("DeleteSharePointGroup is not kept by the SharePoint stand-in");
        public StatusPDto AddSharePointGroupUsers(SharePointGroupPDto group) => throw new NotSupportedException("AddSharePointGroupUsers is not kept by the SharePoint stand-in");
        public StatusPDto RemoveSharePointGroupUsers(SharePointGroupPDto group) => throw new NotSupportedException("RemoveSharePointGroupUsers is not kept by the SharePoint stand-in");
        public StatusPDto UpdateSharePointGroupRoles(SharePointGroupPDto group) => throw new NotSupportedException("UpdateSharePointGroupRoles is not kept by the SharePoint stand-in");
        public SharePointUserListPDto GetSharePointSiteUsers(SharePointSitePDto site) => throw new NotSupportedException("GetSharePointSiteUsers is not kept by the SharePoint stand-in");

        #endregion

        #region Asynchronous forms

        public Task<StatusPDto> CheckConnectivityAsync(SharePointServerSettingsPDto sharePointSettingsPDto) => Task.FromResult(CheckConnectivity(sharePointSettingsPDto));
        public Task<SharePointWebApplicationListPDto> GetSharePointWebApplicationsAsync(SharePointServerSettingsPDto sharePointSettingsPDto) => Task.FromResult(GetSharePointWebApplications(sharePointSettingsPDto));
        public Task<SharePointWebTemplateListPDto> GetSharePointWebTemplatesAsync(SharePointLocalePDto locale) => Task.FromResult(GetSharePointWebTemplates(locale));
        public Task<SharePointLocaleListPDto> GetSharePointLocalesAsync(SharePointServerSettingsPDto sharePointSettingsPDto) => Task.FromResult(GetSharePointLocales(sharePointSettingsPDto));
        public Task<SharePointSitePDto> CreateSharePointSiteAsync(SharePointSitePDto sitePDto) => Task.FromResult(CreateSharePointSite(sitePDto));
        public Task<SharePointRoleListPDto> GetSharePointSiteRolesAsync(SharePointSitePDto sitePDto) => Task.FromResult(GetSharePointSiteRoles(sitePDto));
        public Task<StatusPDto> CreateSharePointSubSiteAsync(SharePointSitePDto sitePDto) => Task.FromResult(CreateSharePointSubSite(sitePDto));
        public Task<SharePointUserPDto> AddSharePointUserAsync(SharePointUserPDto user) => Task.FromResult(AddSharePointUser(user));
        public Task<SharePointGroupPDto> AddSharePointSiteGroupAsync(SharePointGroupPDto group) => Task.FromResult(AddSharePointSiteGroup(group));
        public Task<SharePointGroupListPDto> GetSharePointSiteGroupsAsync(SharePointSitePDto site) => Task.FromResult(GetSharePointSiteGroups(site));
        public Task<SharePointUserListPDto> GetSharePointGroupUsersAsync(SharePointGroupPDto group) => Task.FromResult(GetSharePointGroupUsers(group));
        public Task<SharePointRoleListPDto> GetSharePointGroupRolesAsync(SharePointGroupPDto group) => Task.FromResult(GetSharePointGroupRoles(group));
        public Task<StatusPDto> DeleteSharePointSiteAsync(SharePointSiteDeletePDto sitePDto) => Task.FromResult(DeleteSharePointSite(sitePDto));
        public Task<StatusPDto> DeleteSharePointSubSiteAsync(SharePointSiteDeletePDto sitePDto) => Task.FromResult(DeleteSharePointSubSite(sitePDto));
        public Task<StatusPDto> UpdateSharePointUserAsync(SharePointUserPDto user) => Task.FromResult(UpdateSharePointUser(user));
        public Task<SharePointRoleListPDto> GetSharePointUserRolesAsync(SharePointUserPDto user) => Task.FromResult(GetSharePointUserRoles(user));
        public Task<StatusPDto> DeleteSharePointUserAsync(SharePointUserDeletePDto user) => Task.FromResult(DeleteSharePointUser(user));
        public Task<StatusPDto> DeleteSharePointGroupAsync(SharePointGroupPDto group) => Task.FromResult(DeleteSharePointGroup(group));
        public Task<StatusPDto> AddSharePointGroupUsersAsync(SharePointGroupPDto group) => Task.FromResult(AddSharePointGroupUsers(group));
        public Task<StatusPDto> RemoveSharePointGroupUsersAsync(SharePointGroupPDto group) => Task.FromResult(RemoveSharePointGroupUsers(group));
        public Task<StatusPDto> UpdateSharePointGroupRolesAsync(SharePointGroupPDto group) => Task.FromResult(UpdateSharePointGroupRoles(group));
        public Task<SharePointSiteDetailPDto> GetSharePointSiteStatsAsync(SharePointSitePDto site) => Task.FromResult(GetSharePointSiteStats(site));
        public Task<SharePointUserListPDto> GetSharePointSiteUsersAsync(SharePointSitePDto site) => Task.FromResult(GetSharePointSiteUsers(site));

        #endregion
    }
}
