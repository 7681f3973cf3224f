// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its SharePoint Online side: each
// tenant's sites (title, template, language, time zone, owner, storage quota) with their roles (SharePoint's
// permission levels) and groups (description, owner, roles, users), in memory; the site templates offered are the
// host's setting SharePointWebTemplates ("name|title|lcid;…"), as for the SharePoint agent. The tenant's
// administrator is the partner account that added it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region SharePoint Online state

        public class Site
        {
            public SharePointOnlineSitePDto Settings { get; set; }
            public List<string> Roles { get; } = new List<string> { "Full Control", "Design", "Edit", "Contribute", "Read" };
            public Dictionary<string, Group> Groups { get; } = new Dictionary<string, Group>(StringComparer.OrdinalIgnoreCase);
        }

        public class Group
        {
            public string Description { get; set; }
            public string Owner { get; set; }
            public HashSet<string> Roles { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public HashSet<string> Users { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        private Site SiteOf(string customerId, string siteUrl)
        {
            return CustomerOf(customerId).Sites.TryGetValue(siteUrl ?? string.Empty, out var site) ? site : throw new FaultException("There is no site " + siteUrl + ".");
        }

        private Group GroupOf(SharePointOnlineGroupPDto group)
        {
            return SiteOf(group.CustomerId, group.SiteUrl).Groups.TryGetValue(group.GroupName ?? string.Empty, out var found) ? found : throw new FaultException("There is no group " + group.GroupName + ".");
        }

        #endregion

        #region Sites

        public SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(SharePointOnlineWebTemplatePDto settings)
        {
            CustomerOf(settings.CustomerId);
            var templates = (ConfigurationManager.AppSettings["SharePointWebTemplates"] ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split('|')).Where(t => t.Length > 2)
                .Select(t => new SharePointOnlineWebTemplatePDto { TemplateId = t[0].Trim(), Name = t[1].Trim(), Lcid = t[2].Trim() })
                .Where(t => string.IsNullOrEmpty(settings.Lcid) || t.Lcid == settings.Lcid).ToList();
            return new SharePointOnlineWebTemplateListPDto { Templates = templates };
        }

        public SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(SharePointOnlineSitePDto settings)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(settings.CustomerId);
                return new SharePointOnlineTenantDetailsPDto
                {
                    TenantId = tenant.Customer.CustomerId, Title = tenant.Customer.CompanyName, AdministratorLoginName = tenant.Partner,
                    AdministratorUserId = "i:0#.f|membership|" + tenant.Partner, StorageQuotaAllocated = tenant.Sites.Values.Sum(s => s.Settings.StorageQuota)
                };
            }
        }

        public StatusPDto CreateSharePointSite(SharePointOnlineSitePDto site)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(site.CustomerId);
                if (string.IsNullOrWhiteSpace(site.SiteUrl) || string.IsNullOrWhiteSpace(site.Title))
                    return Status(false, "The site's address and title are required.");
                if (tenant.Sites.ContainsKey(site.SiteUrl))
                    return Status(false, "The site " + site.SiteUrl + " exists already.");
                site.Settings = null;
                tenant.Sites[site.SiteUrl] = new Site { Settings = site };
                return Status(true, null);
            }
        }

        public StatusPDto DeleteSharePointSite(SharePointOnlineSitePDto site)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(site.CustomerId);
                tenant.SiteUsers.Remove(site.SiteUrl ?? string.Empty);
                return Status(tenant.Sites.Remove(site.SiteUrl ?? string.Empty), "There is no site " + site.SiteUrl + ".");
            }
        }

        public SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(SharePointOnlineSitePDto site)
        {
            lock (_tenants)
                return new SharePointOnlineRoleListPDto { Roles = SiteOf(site.CustomerId, site.SiteUrl).Roles.ToList() };
        }

        public SharePointOnlineUserPDto GetSharePointUserDetails(SharePointOnlineUserPDto user)
        {
            lock (_tenants)
            {
                var users = CustomerOf(user.CustomerId).SiteUsers.TryGetValue(user.SiteUrl ?? string.Empty, out var found) ? found : null;
                if (users == null || !users.TryGetValue(user.UserName ?? string.Empty, out var groupName))
                    throw new FaultException("The user " + user.UserName + " is not on the site " + user.SiteUrl + ".");
                return new SharePointOnlineUserPDto { SiteUrl = user.SiteUrl, UserName = user.UserName, GroupName = groupName };
            }
        }

        #endregion

        #region Groups

        public StatusPDto CreateSharePointGroup(SharePointOnlineGroupPDto group)
        {
            lock (_tenants)
            {
                var site = SiteOf(group.CustomerId, group.SiteUrl);
                if (string.IsNullOrWhiteSpace(group.GroupName))
                    return Status(false, "The group's name is required.");
                if (site.Groups.ContainsKey(group.GroupName))
                    return Status(false, "The group " + group.GroupName + " exists already.");
                site.Groups[group.GroupName] = new Group { Description = group.Description, Owner = group.Owner };
                return Status(true, null);
            }
        }

        public StatusPDto DeleteSharePointGroup(SharePointOnlineGroupPDto group)
        {
            lock (_tenants)
                return Status(SiteOf(group.CustomerId, group.SiteUrl).Groups.Remove(group.GroupName ?? string.Empty), "There is no group " + group.GroupName + ".");
        }

        public SharePointOnlineGroupListPDto GetSharePointSiteGroups(SharePointOnlineSitePDto site)
        {
            lock (_tenants)
            {
                return new SharePointOnlineGroupListPDto
                {
                    Groups = SiteOf(site.CustomerId, site.SiteUrl).Groups.OrderBy(g => g.Key)
                        .Select(g => new SharePointOnlineGroupPDto { SiteUrl = site.SiteUrl, GroupName = g.Key, Description = g.Value.Description, Owner = g.Value.Owner }).ToList()
                };
            }
        }

        /// <summary>
        /// The group's members: those added to it and the site's users put in it.
        /// </summary>
        public SharePointOnlineUserListPDto GetSharePointGroupUsers(SharePointOnlineGroupPDto group)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(group.CustomerId);
                var members = new HashSet<string>(GroupOf(group).Users, StringComparer.OrdinalIgnoreCase);
                if (tenant.SiteUsers.TryGetValue(group.SiteUrl, out var siteUsers))
                    members.UnionWith(siteUsers.Where(u => string.Equals(u.Value, group.GroupName, StringComparison.OrdinalIgnoreCase)).Select(u => u.Key));
                return new SharePointOnlineUserListPDto
                {
                    Users = members.OrderBy(u => u).Select((u, i) => new SharePointOnlineUserPDto
                    {
                        SiteUrl = group.SiteUrl, UserName = u, GroupName = group.GroupName, Id = i + 1, UserPrincipalName = u,
                        LoginName = "i:0#.f|membership|" + u, Title = tenant.Users.TryGetValue(u, out var user) ? user.DisplayName : u
                    }).ToList()
                };
            }
        }

        public StatusPDto UpdateSharePointGroupUsers(SharePointOnlineUpdateGroupUsersPDto group)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(group.Group.CustomerId);
                var found = GroupOf(group.Group);
                foreach (var user in group.UsersToAdd ?? new List<string>())
                {
                    UserOf(tenant, user);
                    found.Users.Add(user);
                }
                foreach (var user in group.UsersToRemove ?? new List<string>())
                    found.Users.Remove(user);
                return Status(true, null);
            }
        }

        public StatusPDto UpdateSharePointGroupRoles(SharePointOnlineUpdateGroupRolesPDto group)
        {
            lock (_tenants)
            {
                var site = SiteOf(group.Group.CustomerId, group.Group.SiteUrl);
                var found = GroupOf(group.Group);
                var unknown = (group.RolesToAdd ?? new List<string>()).FirstOrDefault(r => !site.Roles.Contains(r, StringComparer.OrdinalIgnoreCase));
                if (unknown != null)
                    return Status(false, "The site has no role " + unknown + ".");
                found.Roles.UnionWith(group.RolesToAdd ?? new List<string>());
                found.Roles.ExceptWith(group.RolesToRemove ?? new List<string>());
                return Status(true, null);
            }
        }

        public SharePointOnlineRoleListPDto GetSharePointGroupRoles(SharePointOnlineGroupPDto group)
        {
            lock (_tenants)
                return new SharePointOnlineRoleListPDto { Roles = GroupOf(group).Roles.OrderBy(r => r).ToList() };
        }

        #endregion
    }
}
