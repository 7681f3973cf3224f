// Stand-in for the Active Directory provisioning agent (the agent on a domain controller behind
// IActiveDirectoryService that WinActiveDirectoryEndpoint calls over WCF). It keeps the
// organizational units it is told to make, with their users, contacts and groups, in memory and
// answers from them; no directory is reached. Operations no job calls are refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using ExchangeRecipientListPDto = BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto;
using BRARENEX.Provisioning.Endpoints.ActiveDirectoryService;

namespace BRARENEX.Stubs.ActiveDirectoryAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ActiveDirectoryAgentStandIn : IActiveDirectoryService
    {
        #region Class Variables

        /// <summary>
        /// A user, contact or group, under the OU its distinguished name ends with.
        /// </summary>
        public class DirectoryObject
        {
            public ActiveDirectoryObjectPDto Info { get; set; }
            public ActiveDirectoryUserPropertiesPDto Properties { get; set; } = new ActiveDirectoryUserPropertiesPDto();
            public List<string> Members { get; } = new List<string>();
            public bool IsDisabled { get; set; }
        }

        private readonly HashSet<string> _ous = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DirectoryObject> _objects = new Dictionary<string, DirectoryObject>(StringComparer.OrdinalIgnoreCase);

        #endregion

        /// <summary>
        /// Whether the OU of that distinguished name exists.
        /// </summary>
        public bool HasOU(string distinguishedName)
        {
            lock (_ous)
                return _ous.Contains(distinguishedName ?? "");
        }

        /// <summary>
        /// The object of that distinguished name, user principal name or address, or null.
        /// </summary>
        public DirectoryObject ObjectOf(string identity)
        {
            lock (_ous)
                return Find(identity);
        }

        #region Organizational units

        public StatusPDto CheckADConnectivity(ActiveDirectorySettingsPDto settings) =>
            string.IsNullOrEmpty(settings.DomainController) ? Status(false, "No domain controller given") : Status(true, "Connected to " + settings.DomainController);

        public OrganizationUnitDnPDto GetADDomainDN(ActiveDirectorySettingsPDto settings) =>
            new OrganizationUnitDnPDto { DistinguishedName = DomainDn(settings.DomainController) };

        public DomainControllerListPDto GetDomainControllers(ActiveDirectorySettingsPDto settings) =>
            new DomainControllerListPDto { DomainControllers = new List<string> { settings.DomainController } };

        public OrganizationalUnitListPDto GetChildOUs(ActiveDirectorySettingsPDto settings, string parentOU)
        {
            var parent = string.IsNullOrEmpty(parentOU) ? settings.RootOU : parentOU;
            lock (_ous)
                return new OrganizationalUnitListPDto { OrganizationalUnits = _ous.Where(ou => string.Equals(ParentOf(ou), parent, StringComparison.OrdinalIgnoreCase)).OrderBy(ou => ou).ToList() };
        }

        public StatusPDto CreateActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto orgInfo)
        {
            lock (_ous)
            {
                var ou = orgInfo.OrganizationalUnit;
                if (string.IsNullOrEmpty(ou) || !ou.StartsWith("OU=", StringComparison.OrdinalIgnoreCase))
                    return Status(false, "No organizational unit given");
                if (_ous.Contains(ou))
                    return Status(false, "The organizational unit " + ou + " already exists");
                var parent = ParentOf(ou);
                if (parent.StartsWith("OU=", StringComparison.OrdinalIgnoreCase) && !_ous.Contains(parent) && !string.Equals(parent, orgInfo.RootOU, StringComparison.OrdinalIgnoreCase))
                    return Status(false, "No organizational unit " + parent);
                _ous.Add(ou);
                return Status(true, "Organizational unit created");
            }
        }

        public StatusPDto CheckOrganizationExists(ActiveDirectoryOrganizationPDto organization) =>
            HasOU(organization.OrganizationalUnit) ? Status(true, "The organizational unit exists") : Status(false, "No organizational unit " + organization.OrganizationalUnit);

        public StatusPDto DeleteActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto organization)
        {
            lock (_ous)
            {
                var ou = organization.OrganizationalUnit ?? "";
                if (!_ous.Contains(ou))
                    return Status(false, "No organizational unit " + ou);
                _ous.RemoveWhere(o => Under(o, ou));
                foreach (var dn in _objects.Keys.Where(dn => Under(dn, ou)).ToList())
                    _objects.Remove(dn);
                return Status(true, "Organizational unit deleted");
            }
        }

        #endregion

        #region Users

        public ActiveDirectoryUsersListPDto GetOrganizationUsers(ActiveDirectoryOrganizationPDto orgInfo) =>
            new ActiveDirectoryUsersListPDto { Users = ObjectsUnder(orgInfo.OrganizationalUnit, "user").Select(ToUser).ToList() };

        public ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(ExistingUsersPDto orgInfo)
        {
            var known = new HashSet<string>(orgInfo.KnownUserPrincipalNames ?? new List<string>(), StringComparer.OrdinalIgnoreCase);
            return new ActiveDirectoryUsersListPDto { Users = ObjectsUnder(orgInfo.OrganizationalUnit, "user").Where(o => !known.Contains(o.Info.UserPrincipalName ?? "")).Select(ToUser).ToList() };
        }

        public ExchangeRecipientListPDto GetExchangeOrganizationADUsers(ActiveDirectoryOrganizationPDto orgInfo) =>
            Recipients(ObjectsUnder(orgInfo.OrganizationalUnit, "user"));

        public ExchangeRecipientListPDto GetExchangeOrganizationADGroups(ActiveDirectoryOrganizationPDto orgInfo, string listType) =>
            Recipients(ObjectsUnder(orgInfo.OrganizationalUnit, "group")
                .Where(o => string.IsNullOrEmpty(listType) || string.Equals(listType, "security", StringComparison.OrdinalIgnoreCase) == o.Info.IsSecurityGroup));

        public ActiveDirectoryUserPDto CreateActiveDirectoryUser(ActiveDirectoryUserPDto adUser)
        {
            var made = CreateActiveDirectoryObject(new ActiveDirectoryObjectPDto
            {
                ObjectClass = "user", Name = adUser.SamAccountName ?? adUser.DisplayName, DisplayName = adUser.DisplayName, OrganizationalUnit = adUser.OrganizationalUnit,
                UserPrincipalName = adUser.UserPrincipalName, Password = adUser.Password
            });
            if (made == null)
                throw new FaultException("The user " + adUser.UserPrincipalName + " can't be made");
            adUser.DistinguishedName = made.DistinguishedName;
            return adUser;
        }

        public StatusPDto DeleteActiveDirectoryUser(ActiveDirectoryUserPDto userPDto) =>
            Remove(userPDto.DistinguishedName ?? userPDto.UserPrincipalName);

        public StatusPDto SetUserPassword(ActiveDirectoryUserPDto user) =>
            Change(user.DistinguishedName ?? user.UserPrincipalName, o => o.Info.Password = user.Password);

        public StatusPDto DisableUserAccount(ActiveDirectoryUserPDto adUser) =>
            Change(adUser.DistinguishedName ?? adUser.UserPrincipalName, o => o.IsDisabled = true);

        public StatusPDto EnableUserAccount(ActiveDirectoryUserPDto adUser) =>
            Change(adUser.DistinguishedName ?? adUser.UserPrincipalName, o => o.IsDisabled = false);

        public ActiveDirectoryUserPropertiesPDto GetUserProperties(ActiveDirectoryUserPDto user)
        {
            lock (_ous)
                return Find(user.DistinguishedName ?? user.UserPrincipalName)?.Properties;
        }

        public StatusPDto UpdateUserProperties(ActiveDirectoryUserPropertiesPDto properties) =>
            Change(properties.DistinguishedName ?? properties.UserPrincipalName, o =>
            {
                o.Properties = properties;
                if (!string.IsNullOrEmpty(properties.DisplayName))
                    o.Info.DisplayName = properties.DisplayName;
            });

        #endregion

        #region Objects and groups

        public ActiveDirectoryObjectPDto CreateActiveDirectoryObject(ActiveDirectoryObjectPDto adObject)
        {
            lock (_ous)
            {
                if (string.IsNullOrEmpty(adObject.Name) || !_ous.Contains(adObject.OrganizationalUnit ?? ""))
                    return null;
                var dn = "CN=" + adObject.Name + "," + adObject.OrganizationalUnit;
                if (_objects.ContainsKey(dn) || (!string.IsNullOrEmpty(adObject.UserPrincipalName) && Find(adObject.UserPrincipalName) != null))
                    return null;
                adObject.DistinguishedName = dn;
                adObject.Guid = System.Guid.NewGuid().ToString();
                var made = new DirectoryObject { Info = adObject };
                made.Properties.DisplayName = adObject.DisplayName;
                _objects[dn] = made;
                return adObject;
            }
        }

        public StatusPDto DeleteActiveDirectoryObject(ActiveDirectoryObjectPDto adObject) =>
            Remove(adObject.DistinguishedName);

        public ActiveDirectoryUsersListPDto GetObjectsByProperty(ActiveDirectorySearchPDto search)
        {
            Func<DirectoryObject, string> value;
            switch ((search.PropertyName ?? "").ToLowerInvariant())
            {
                case "mail": value = o => o.Info.Email; break;
                case "userprincipalname": value = o => o.Info.UserPrincipalName; break;
                case "displayname": value = o => o.Info.DisplayName; break;
                default: value = o => o.Info.Name; break;
            }
            return new ActiveDirectoryUsersListPDto
            {
                Users = ObjectsUnder(search.OrganizationalUnit, null).Where(o => string.Equals(value(o), search.PropertyValue, StringComparison.OrdinalIgnoreCase)).Select(ToUser).ToList()
            };
        }

        public StatusPDto UpdateGroupMembers(ActiveDirectoryGroupUpdatePDto group) =>
            Change(group.GroupDistinguishedName, o =>
            {
                o.Members.Clear();
                o.Members.AddRange((group.Members ?? new List<string>()).Distinct(StringComparer.OrdinalIgnoreCase));
            });

        public ActiveDirectoryGroupMembersPDto GetGroupMembers(ActiveDirectoryGroupMemberInputPDto input)
        {
            lock (_ous)
            {
                var group = Find(input.GroupDistinguishedName);
                return group == null ? null : new ActiveDirectoryGroupMembersPDto { Members = group.Members.ToList(), ManagedBy = group.Info.ManagedBy };
            }
        }

        public StatusPDto UpdateGroupAdmin(ActiveDirectoryGroupAdminPDto group) =>
            Change(group.GroupDistinguishedName, o => o.Info.ManagedBy = group.ManagedBy);

        #endregion

        #region Helpers

        private DirectoryObject Find(string identity)
        {
            if (string.IsNullOrEmpty(identity)) return null;
            DirectoryObject found;
            if (_objects.TryGetValue(identity, out found)) return found;
            return _objects.Values.FirstOrDefault(o => string.Equals(o.Info.UserPrincipalName, identity, StringComparison.OrdinalIgnoreCase)
                                                      || string.Equals(o.Info.Email, identity, StringComparison.OrdinalIgnoreCase));
        }

        private List<DirectoryObject> ObjectsUnder(string ou, string objectClass)
        {
            lock (_ous)
                return _objects.Values.Where(o => Under(o.Info.DistinguishedName, ou ?? "") && (objectClass == null || o.Info.ObjectClass == objectClass))
                    .OrderBy(o => o.Info.DisplayName).ToList();
        }

        private StatusPDto Change(string identity, Action<DirectoryObject> change)
        {
            lock (_ous)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No object " + identity);
                change(found);
                return Status(true, "Changed");
            }
        }

        private StatusPDto Remove(string identity)
        {
            lock (_ous)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No object " + identity);
                _objects.Remove(found.Info.DistinguishedName);
                foreach (var group in _objects.Values)
                    group.Members.RemoveAll(m => string.Equals(m, found.Info.DistinguishedName, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(m, found.Info.UserPrincipalName, StringComparison.OrdinalIgnoreCase));
                return Status(true, "Deleted");
            }
        }

        private static ActiveDirectoryUserPDto ToUser(DirectoryObject o) => new ActiveDirectoryUserPDto
        {
            UserPrincipalName = o.Info.UserPrincipalName, SamAccountName = o.Info.Name, DisplayName = o.Info.DisplayName,
            OrganizationalUnit = o.Info.OrganizationalUnit, DistinguishedName = o.Info.DistinguishedName, IsDisabled = o.IsDisabled
        };

        private static ExchangeRecipientListPDto Recipients(IEnumerable<DirectoryObject> objects) => new ExchangeRecipientListPDto
        {
            Recipients = objects.GroupBy(o => o.Info.UserPrincipalName ?? o.Info.Email ?? o.Info.DistinguishedName, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First().Info.DisplayName, StringComparer.OrdinalIgnoreCase)
        };

        private static string ParentOf(string dn)
        {
            var comma = dn.IndexOf(',');
            return comma < 0 ? "" : dn.Substring(comma + 1);
        }

        private static bool Under(string dn, string ou) =>
            string.Equals(dn, ou, StringComparison.OrdinalIgnoreCase) || (dn ?? "").EndsWith("," + ou, StringComparison.OrdinalIgnoreCase);

        private static string DomainDn(string domainController)
        {
            var labels = (domainController ?? "").Split('.');
            return string.Join(",", labels.Skip(labels.Length > 2 ? 1 : 0).Select(l => "DC=" + l));
        }

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #endregion

        #region Operations no job calls

        public StatusPDto UpdatePasswordSettings(ActiveDirectoryPasswordPropertiesPDto passwordPDto) => throw new NotSupportedException("UpdatePasswordSettings is not kept by the Active Directory stand-in");

        #endregion

        #region Asynchronous forms

        public Task<OrganizationalUnitListPDto> GetChildOUsAsync(ActiveDirectorySettingsPDto settings, string parentOU) => Task.FromResult(GetChildOUs(settings, parentOU));
        public Task<StatusPDto> CheckADConnectivityAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) => Task.FromResult(CheckADConnectivity(exchangeSettingsPDto));
        public Task<OrganizationUnitDnPDto> GetADDomainDNAsync(ActiveDirectorySettingsPDto exchangeSettingsPDto) => Task.FromResult(GetADDomainDN(exchangeSettingsPDto));
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) => Task.FromResult(GetExchangeOrganizationADUsers(orgInfo));
        public Task<ExchangeRecipientListPDto> GetExchangeOrganizationADGroupsAsync(ActiveDirectoryOrganizationPDto orgInfo, string listType) => Task.FromResult(GetExchangeOrganizationADGroups(orgInfo, listType));
        public Task<DomainControllerListPDto> GetDomainControllersAsync(ActiveDirectorySettingsPDto activeDirectorySettingsPDto) => Task.FromResult(GetDomainControllers(activeDirectorySettingsPDto));
        public Task<StatusPDto> CreateActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto orgInfo) => Task.FromResult(CreateActiveDirectoryOrganization(orgInfo));
        public Task<StatusPDto> UpdateUserPropertiesAsync(ActiveDirectoryUserPropertiesPDto orgInfo) => Task.FromResult(UpdateUserProperties(orgInfo));
        public Task<ActiveDirectoryUserPropertiesPDto> GetUserPropertiesAsync(ActiveDirectoryUserPDto orgInfo) => Task.FromResult(GetUserProperties(orgInfo));
        public Task<StatusPDto> SetUserPasswordAsync(ActiveDirectoryUserPDto orgInfo) => Task.FromResult(SetUserPassword(orgInfo));
        public Task<StatusPDto> DeleteActiveDirectoryOrganizationAsync(ActiveDirectoryOrganizationPDto organization) => Task.FromResult(DeleteActiveDirectoryOrganization(organization));
        public Task<StatusPDto> CheckOrganizationExistsAsync(ActiveDirectoryOrganizationPDto organization) => Task.FromResult(CheckOrganizationExists(organization));
        public Task<ActiveDirectoryUsersListPDto> GetOrganizationUsersAsync(ActiveDirectoryOrganizationPDto orgInfo) => Task.FromResult(GetOrganizationUsers(orgInfo));
        public Task<ActiveDirectoryUsersListPDto> GetExistingOrganizationUsersAsync(ExistingUsersPDto orgInfo) => Task.FromResult(GetExistingOrganizationUsers(orgInfo));
        public Task<ActiveDirectoryUserPDto> CreateActiveDirectoryUserAsync(ActiveDirectoryUserPDto adUser) => Task.FromResult(CreateActiveDirectoryUser(adUser));
        public Task<StatusPDto> DeleteActiveDirectoryUserAsync(ActiveDirectoryUserPDto userPDto) => Task.FromResult(DeleteActiveDirectoryUser(userPDto));
        public Task<StatusPDto> UpdatePasswordSettingsAsync(ActiveDirectoryPasswordPropertiesPDto passwordPDto) => Task.FromResult(UpdatePasswordSettings(passwordPDto));
        public Task<ActiveDirectoryUsersListPDto> GetObjectsByPropertyAsync(ActiveDirectorySearchPDto search) => Task.FromResult(GetObjectsByProperty(search));
        public Task<ActiveDirectoryObjectPDto> CreateActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto adObject) => Task.FromResult(CreateActiveDirectoryObject(adObject));
        public Task<StatusPDto> DeleteActiveDirectoryObjectAsync(ActiveDirectoryObjectPDto userPDto) => Task.FromResult(DeleteActiveDirectoryObject(userPDto));
        public Task<StatusPDto> UpdateGroupMembersAsync(ActiveDirectoryGroupUpdatePDto group) => Task.FromResult(UpdateGroupMembers(group));
        public Task<StatusPDto> DisableUserAccountAsync(ActiveDirectoryUserPDto adUser) => Task.FromResult(DisableUserAccount(adUser));
        public Task<StatusPDto> EnableUserAccountAsync(ActiveDirectoryUserPDto adUser) => Task.FromResult(EnableUserAccount(adUser));
        public Task<ActiveDirectoryGroupMembersPDto> GetGroupMembersAsync(ActiveDirectoryGroupMemberInputPDto input) => Task.FromResult(GetGroupMembers(input));
        public Task<StatusPDto> UpdateGroupAdminAsync(ActiveDirectoryGroupAdminPDto group) => Task.FromResult(UpdateGroupAdmin(group));

        #endregion
    }
}
