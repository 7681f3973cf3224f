using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Windows;

namespace BRARENEX.Provisioning.Endpoints.Office365
{
    /// <summary>
    /// A client of the SharePoint Online groups of one Office 365 tenant: the Office 365 agent at the address given,
    /// for the tenant (its customer id at the partner), with the partner application's secret.
    /// </summary>
    public class SPGroupClient : IDisposable
    {
        private readonly WinOffice365Endpoint _endpoint = new WinOffice365Endpoint();
        private readonly string _clientSecret;
        private readonly string _tenant;

        public SPGroupClient(string cltOrSrvSecret, string tenant, string baseUri)
        {
            _clientSecret = cltOrSrvSecret;
            _tenant = tenant;
            _endpoint.ConnectTo(new ServiceDetailDto { HostAddress = baseUri, EndPoint = baseUri });
        }

        private Office365CspSettingsPDto Settings => new Office365CspSettingsPDto { ApplicationSecret = _clientSecret };

        private SharePointOnlineGroupPDto Tenant(SharePointOnlineGroupPDto group)
        {
            group.Settings = Settings;
            group.CustomerId = _tenant;
            return group;
        }

        public StatusPDto AddSharePointGroup(SharePointOnlineGroupPDto group) => _endpoint.CreateSharePointGroup(Tenant(group));

        public StatusPDto DeleteSharePointGroup(SharePointOnlineGroupPDto group) => _endpoint.DeleteSharePointGroup(Tenant(group));

        public SharePointOnlineGroupListPDto GetSharePointSiteGroups(SharePointOnlineSitePDto site)
        {
            site.Settings = Settings;
            site.CustomerId = _tenant;
            return _endpoint.GetSharePointSiteGroups(site);
        }

        public SharePointOnlineUserListPDto GetSharePointGroupUsers(SharePointOnlineGroupPDto group) => _endpoint.GetSharePointGroupUsers(Tenant(group));

        public SharePointOnlineRoleListPDto GetSharePointGroupRoles(SharePointOnlineGroupPDto group) => _endpoint.GetSharePointGroupRoles(Tenant(group));

        /// <summary>
        /// Gives the group the roles it names.
        /// </summary>
        public StatusPDto SetSharePointGroupRoles(SharePointOnlineGroupPDto group)
            => _endpoint.UpdateSharePointGroupRoles(new SharePointOnlineUpdateGroupRolesPDto { Group = Tenant(group), RolesToAdd = group.Roles ?? new List<string>() });

        /// <summary>
        /// Takes the roles it names from the group.
        /// </summary>
        public StatusPDto UnSetSharePointGroupRoles(SharePointOnlineGroupPDto group)
            => _endpoint.UpdateSharePointGroupRoles(new SharePointOnlineUpdateGroupRolesPDto { Group = Tenant(group), RolesToRemove = group.Roles ?? new List<string>() });

        /// <summary>
        /// Adds the users it names to the group.
        /// </summary>
        public StatusPDto AddSharePointGroupUsers(SharePointOnlineGroupPDto group)
            => _endpoint.UpdateSharePointGroupUsers(new SharePointOnlineUpdateGroupUsersPDto { Group = Tenant(group), UsersToAdd = group.Users ?? new List<string>() });

        /// <summary>
        /// Takes the users it names out of the group.
        /// </summary>
        public StatusPDto RemoveSharePointGroupUsers(SharePointOnlineGroupPDto group)
            => _endpoint.UpdateSharePointGroupUsers(new SharePointOnlineUpdateGroupUsersPDto { Group = Tenant(group), UsersToRemove = group.Users ?? new List<string>() });

        public void Dispose()
        {
            _endpoint.Dispose();
        }
    }
}
