// Stand-in for the SharePoint server provisioning agent (the agent behind ISharePointServerService
// that WinSharePointServerEndpoint calls over WCF). It keeps the site collections and subsites it is
// told to make (title, template, locale, owner, storage quota) in memory and answers from them; no
// SharePoint farm is reached. A site URL is held by one site only; deleting a site deletes its
// subsites. It keeps each site's users (login, display name, e-mail, password, permission levels) and
// groups (description, owner, permission levels, members) too.
// Operations no job calls are refused. The farm's web applications, languages and site templates are in
// SharePointAgentStandIn.Farm.cs.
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
    public partial class SharePointAgentStandIn : ISharePointServerService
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

        /// <summary>
        /// The users of each site (by its URL), by their login.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, SharePointUserPDto>> _users = new Dictionary<string, Dictionary<string, SharePointUserPDto>>(StringComparer.OrdinalIgnoreCase);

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

        /// <summary>
        /// The user of the site with the login, or null.
        /// </summary>
        public SharePointUserPDto UserOf(string siteUrl, string loginName)
        {
            lock (_sites)
            {
                Dictionary<string, SharePointUserPDto> users;
                SharePointUserPDto user;
                return siteUrl != null && loginName != null && _users.TryGetValue(siteUrl.TrimEnd('/'), out users) && users.TryGetValue(loginName, out user) ? user : null;
            }
        }

        private Dictionary<string, SharePointUserPDto> UsersOf(string siteUrl)
        {
            var url = siteUrl?.TrimEnd('/');
            if (url == null || !_sites.ContainsKey(url))
            {
                return null;
            }
            Dictionary<string, SharePointUserPDto> users;
            if (!_users.TryGetValue(url, out users))
            {
                _users[url] = users = new Dictionary<string, SharePointUserPDto>(StringComparer.OrdinalIgnoreCase);
            }
            return users;
        }

        /// <summary>
        /// The groups of each site (by its URL), by their name.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, SharePointGroupPDto>> _groups = new Dictionary<string, Dictionary<string, SharePointGroupPDto>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The group of the site with the name, or null.
        /// </summary>
        public SharePointGroupPDto GroupOf(string siteUrl, string groupName)
        {
            lock (_sites)
            {
                Dictionary<string, SharePointGroupPDto> groups;
                SharePointGroupPDto group;
                return siteUrl != null && groupName != null && _groups.TryGetValue(siteUrl.TrimEnd('/'), out groups) && groups.TryGetValue(groupName, out group) ? group : null;
            }
        }

        private Dictionary<string, SharePointGroupPDto> GroupsOf(string siteUrl)
        {
            var url = siteUrl?.TrimEnd('/');
            if (url == null || !_sites.ContainsKey(url))
            {
                return null;
            }
            Dictionary<string, SharePointGroupPDto> groups;
            if (!_groups.TryGetValue(url, out groups))
            {
                _groups[url] = groups = new Dictionary<string, SharePointGroupPDto>(StringComparer.OrdinalIgnoreCase);
            }
            return groups;
        }

        /// <summary>
        /// Changes the kept group the given one names; refuses a group or site unknown.
        /// </summary>
        private StatusPDto ChangeGroup(SharePointGroupPDto group, Action<SharePointGroupPDto> change)
        {
            lock (_sites)
            {
                var kept = GroupOf(group?.SiteUrl, group?.GroupName);
                if (kept == null)
                {
                    return Status(false, "No group " + group?.GroupName + " exists at " + group?.SiteUrl + ".");
                }
                change(kept);
                return Status(true, "Group updated.");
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
                    _users.Remove(key);
                    _groups.Remove(key);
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

        #region Users

        public SharePointUserPDto AddSharePointUser(SharePointUserPDto user)
        {
            lock (_sites)
            {
                var users = UsersOf(user?.SiteUrl);
                StatusPDto status = users == null ? Status(false, "No site exists at " + user?.SiteUrl + ".")
                    : string.IsNullOrWhiteSpace(user.LoginName) ? Status(false, "A login name is required.")
                    : users.ContainsKey(user.LoginName) ? Status(false, "The user " + user.LoginName + " is a user of the site already.")
                    : Status(true, "User added.");
                if (status.IsSucceed)
                {
                    user.Roles = user.Roles ?? new List<string>();
                    user.AdminPassword = null;
                    users[user.LoginName] = user;
                }
                user.IsSucceed = status.IsSucceed;
                user.StatusCode = status.StatusCode;
                user.StatusMessage = status.StatusMessage;
                return user;
            }
        }

        /// <summary>
        /// Changes what is given of the user: display name, e-mail, password, permission levels.
        /// </summary>
        public StatusPDto UpdateSharePointUser(SharePointUserPDto user)
        {
            lock (_sites)
            {
                var kept = UserOf(user?.SiteUrl, user?.LoginName);
                if (kept == null)
                {
                    return Status(false, "No user " + user?.LoginName + " exists at " + user?.SiteUrl + ".");
                }
                kept.DisplayName = user.DisplayName ?? kept.DisplayName;
                kept.Email = user.Email ?? kept.Email;
                kept.Password = user.Password ?? kept.Password;
                kept.Roles = user.Roles ?? kept.Roles;
                return Status(true, "User updated.");
            }
        }

        public SharePointRoleListPDto GetSharePointUserRoles(SharePointUserPDto user)
        {
            var kept = UserOf(user?.SiteUrl, user?.LoginName);
            return new SharePointRoleListPDto
            {
                IsSucceed = kept != null,
                Roles = (kept?.Roles ?? new List<string>()).ToDictionary(r => r, r => _siteRoles.ContainsKey(r) ? _siteRoles[r] : null)
            };
        }

        public StatusPDto DeleteSharePointUser(SharePointUserDeletePDto user)
        {
            lock (_sites)
            {
                var users = UsersOf(user?.SiteUrl);
                return users != null && user.LoginName != null && users.Remove(user.LoginName)
                    ? Status(true, "User deleted.")
                    : Status(false, "No user " + user?.LoginName + " exists at " + user?.SiteUrl + ".");
            }
        }

        public SharePointUserListPDto GetSharePointSiteUsers(SharePointSitePDto site)
        {
            lock (_sites)
            {
                var users = UsersOf(site?.SiteUrl);
                return new SharePointUserListPDto { IsSucceed = users != null, Users = users == null ? new List<SharePointUserPDto>() : users.Values.ToList() };
            }
        }

        #endregion

        #region Groups

        public SharePointGroupPDto AddSharePointSiteGroup(SharePointGroupPDto group)
        {
            lock (_sites)
            {
                var groups = GroupsOf(group?.SiteUrl);
                StatusPDto status = groups == null ? Status(false, "No site exists at " + group?.SiteUrl + ".")
                    : string.IsNullOrWhiteSpace(group.GroupName) ? Status(false, "A group name is required.")
                    : groups.ContainsKey(group.GroupName) ? Status(false, "The group " + group.GroupName + " exists already.")
                    : Status(true, "Group added.");
                if (status.IsSucceed)
                {
                    group.Roles = group.Roles ?? new List<string>();
                    group.Members = group.Members ?? new List<string>();
                    group.AdminPassword = null;
                    groups[group.GroupName] = group;
                }
                group.IsSucceed = status.IsSucceed;
                group.StatusCode = status.StatusCode;
                group.StatusMessage = status.StatusMessage;
                return group;
            }
        }

        public SharePointGroupListPDto GetSharePointSiteGroups(SharePointSitePDto site)
        {
            lock (_sites)
            {
                var groups = GroupsOf(site?.SiteUrl);
                return new SharePointGroupListPDto { IsSucceed = groups != null, Groups = groups == null ? new List<SharePointGroupPDto>() : groups.Values.ToList() };
            }
        }

        public SharePointUserListPDto GetSharePointGroupUsers(SharePointGroupPDto group)
        {
            var kept = GroupOf(group?.SiteUrl, group?.GroupName);
            return new SharePointUserListPDto
            {
                IsSucceed = kept != null,
                Users = (kept?.Members ?? new List<string>()).Select(m => UserOf(group.SiteUrl, m) ?? new SharePointUserPDto { SiteUrl = group.SiteUrl, LoginName = m }).ToList()
            };
        }

        public SharePointRoleListPDto GetSharePointGroupRoles(SharePointGroupPDto group)
        {
            var kept = GroupOf(group?.SiteUrl, group?.GroupName);
            return new SharePointRoleListPDto
            {
                IsSucceed = kept != null,
                Roles = (kept?.Roles ?? new List<string>()).ToDictionary(r => r, r => _siteRoles.ContainsKey(r) ? _siteRoles[r] : null)
            };
        }

        public StatusPDto DeleteSharePointGroup(SharePointGroupPDto group)
        {
            lock (_sites)
            {
                var groups = GroupsOf(group?.SiteUrl);
                return groups != null && group.GroupName != null && groups.Remove(group.GroupName)
                    ? Status(true, "Group deleted.")
                    : Status(false, "No group " + group?.GroupName + " exists at " + group?.SiteUrl + ".");
            }
        }

        public StatusPDto AddSharePointGroupUsers(SharePointGroupPDto group) =>
            ChangeGroup(group, kept => kept.Members = kept.Members.Union(group.Members ?? new List<string>(), StringComparer.OrdinalIgnoreCase).ToList());

        public StatusPDto RemoveSharePointGroupUsers(SharePointGroupPDto group) =>
            ChangeGroup(group, kept => kept.Members = kept.Members.Except(group.Members ?? new List<string>(), StringComparer.OrdinalIgnoreCase).ToList());

        public StatusPDto UpdateSharePointGroupRoles(SharePointGroupPDto group) =>
            ChangeGroup(group, kept => kept.Roles = group.Roles ?? new List<string>());

        #endregion

        #region Not kept by the stand-in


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
