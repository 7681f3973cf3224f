using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The Exchange configuration pages' calls (servers, ActiveSync policies, Outlook Anywhere): each
    /// reads or changes through the Exchange configuration routes and hands the answer to the
    /// caller's mapping.
    /// </summary>
    public partial class ExchangeServerServiceClient
    {
        #region Exchange configuration

        /// <summary>
        /// The Exchange server roles, each as a mailbox server named by its server (serverRoleId 0),
        /// or the Exchange servers of the role serverRoleId.
        /// </summary>
        public IEnumerable<T> GetAllExchangeServers<T>(Func<ExchangeMailboxServerModel, T> map, int serverRoleId)
        {
            if (serverRoleId > 0)
            {
                var servers = GetExchangeServers(serverRoleId)?.ExchangeServers ?? new List<ExchangeServerModel>();
                return servers.Select((s, i) => map(new ExchangeMailboxServerModel
                {
                    ID = serverRoleId, Name = s.Name, ServerTypeId = 1, EnvironmentRole = "V1",
                    IsMailboxServerOnly = s.IsMailboxServer == bool.TrueString || s.IsClientAccessServer != bool.TrueString
                })).ToList();
            }
            var serversServiceClient = new ServersServiceClient();
            var all = serversServiceClient.GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>();
            return all.SelectMany(server => serversServiceClient.GetServerRoleTypes(server.ServerId)
                    .Where(role => role.RoleId == (int)ServerOrganizationActivityType.Exchange)
                    .Select(role => map(new ExchangeMailboxServerModel { ID = role.ServerRoleId, Name = server.SystemName, ServerTypeId = 1, EnvironmentRole = "V1", IsMailboxServerOnly = true })))
                .ToList();
        }

        /// <summary>
        /// The role's ActiveSync policies.
        /// </summary>
        public IEnumerable<T> GetAllExchangeActiveSyncPolicy<T>(Func<ActiveSyncPolicyModel, T> map, int serverRoleId)
        {
            return PoliciesOf(serverRoleId).Select(map).ToList();
        }

        /// <summary>
        /// The role's ActiveSync policy named policyName (an empty policy when there is none).
        /// </summary>
        public T GetActiveSyncPolicy<T>(Func<ActiveSyncPolicyModel, T> map, string policyName, int serverRoleId)
        {
            var policy = new ExgConfServiceClient().GetActiveSyncPolicySetting(serverRoleId, policyName);
            return map(Listed(policy != null && !string.IsNullOrEmpty(policy.Name) ? policy : new ActiveSyncPolicyModel { Name = policyName }, serverRoleId));
        }

        /// <summary>
        /// Saves the ActiveSync policy: updates it from the Edit form (isUpdate), else adds it (a name
        /// the role has already is refused with its reason); a default policy is then made the role's default. The back end keeps the settings its
        /// policy holds (password, encryption, attachments, provisioning); the rest are not kept.
        /// </summary>
        public IEnumerable<T> AddExchangeActiveSyncPolicy<T>(Func<SharedModel, T> map, string policyName, bool allowCameraSync, bool allowFileSync, bool allowMobileOTAUpdate, bool allowSimpleDevicePasswords,
            bool allowStorageCard, bool allowTextMessaging, bool allowUnsignedApplications, bool allowUnsignedInstallationPackages, bool allowNonProvisionableDevices, bool alphanumericDevicePasswordRequired,
            bool attachmentsEnabled, bool devicePasswordEnabled, string devicePasswordExpiration, string devicePasswordHistory, bool isDefaultPolicy, string maxAttachmentSize, string maxCalendarAgeFilter,
            string maxDevicePasswordFailedAttempts, string maxEmailAgeFilter, string maxEmailBodyTruncationSize, string maxEmailHTMLBodyTruncationSize, string maxInactivityTimeDeviceLock,
            string minDevicePasswordComplexCharacters, string minDevicePasswordLength, bool passwordRecoveryEnabled, bool deviceEncryptionEnabled, bool requireDeviceEncryption, bool requireEncryptedSMIMEMessages,
            string requireEncryptionSMIMEAlgorithm, bool requireManualSyncWhenRoaming, string requireSignedSMIMEAlgorithm, bool requireSignedSMIMEMessages, bool requireStorageCardEncryption, bool uncAccessEnabled,
            bool wssAccessEnabled, int serverRoleId, string allowBluetooth, bool allowBrowser, bool allowCamera, bool allowConsumerEmail, bool allowDesktopSync, bool allowExternalDeviceManagement, bool allowHTMLEmail,
            bool allowInternetSharing, bool allowIrDA, bool allowRemoteDesktop, string allowSMIMEEncryptionAlgorithmNegotiation, bool allowSMIMESoftCerts, bool allowWiFi, string universalAccessMode,
            string applicationList, string userName, bool isUpdate)
        {
            var exgConfServiceClient = new ExgConfServiceClient();
            var policy = new ActiveSyncPolicyModel
            {
                Name = policyName, ServerRoleId = serverRoleId, AllowNonProvisionableDevices = allowNonProvisionableDevices, DevicePasswordEnabled = devicePasswordEnabled,
                AlphanumericDevicePasswordRequired = alphanumericDevicePasswordRequired, MaxInactivityTimeDeviceLock = maxInactivityTimeDeviceLock, MinDevicePasswordLength = minDevicePasswordLength,
                PasswordRecoveryEnabled = passwordRecoveryEnabled, RequireDeviceEncryption = requireDeviceEncryption || deviceEncryptionEnabled, AttachmentsEnabled = attachmentsEnabled,
                AllowSimpleDevicePassword = allowSimpleDevicePasswords, DevicePasswordExpiration = devicePasswordExpiration, DevicePasswordHistory = devicePasswordHistory, IsDefault = isDefaultPolicy
            };
            var before = PoliciesOf(serverRoleId);
            var status = isUpdate ? exgConfServiceClient.UpdateActiveSyncPolicy(policy) : exgConfServiceClient.AddActiveSyncPolicy(policy);
            if (ExgConfServiceClient.Succeeded(status) && isDefaultPolicy)
            {
                status = exgConfServiceClient.SetActiveSyncPolicyAsDefault(new DefaultActiveSyncPolicyModel { Name = policyName, ServerRoleId = serverRoleId });
            }
            return new[] { map(Shared(status, isUpdate || isDefaultPolicy ? PolicyIdOf(serverRoleId, policyName) : AddedIdOf(serverRoleId, policyName, before))) };
        }

        public IEnumerable<T> DeleteExchangeActiveSyncPolicy<T>(Func<SharedModel, T> map, string policyName, int serverRoleId, string userName)
        {
            var id = PolicyIdOf(serverRoleId, policyName);
            var status = new ExgConfServiceClient().DeleteActiveSyncPolicy(new DefaultActiveSyncPolicyModel { Name = policyName, ServerRoleId = serverRoleId });
            return new[] { map(Shared(status, PolicyIdOf(serverRoleId, policyName) == 0 ? id : 0)) };
        }

        public IEnumerable<T> SetAsDefaultSyncPolicy<T>(Func<SharedModel, T> map, string policyName, int serverRoleId, string userName)
        {
            var status = new ExgConfServiceClient().SetActiveSyncPolicyAsDefault(new DefaultActiveSyncPolicyModel { Name = policyName, ServerRoleId = serverRoleId });
            return new[] { map(Shared(status, PolicyIdOf(serverRoleId, policyName))) };
        }

        /// <summary>
        /// Outlook Anywhere on the role's client access servers.
        /// </summary>
        public IEnumerable<T> GetAllOutlookAnyWhr<T>(Func<OutlookAnywhrModel, T> map, int serverRoleId)
        {
            return OutlookAnywhereOf(serverRoleId, "").Select(map).ToList();
        }

        /// <summary>
        /// Outlook Anywhere on the client access server casServer of the role.
        /// </summary>
        public T GetOutlookAnyWhr<T>(Func<OutlookAnywhrModel, T> map, string casServer, int serverRoleId, string serverName, string ipAddress)
        {
            return map(OutlookAnywhereOf(serverRoleId, casServer).FirstOrDefault() ?? new OutlookAnywhrModel { CasServer = casServer, ServerRoleId = serverRoleId, IpAddress = ipAddress });
        }

        /// <summary>
        /// Saves Outlook Anywhere on the server serverName: its external host, its authentication
        /// method (a value of ExgAuthenticationMethodEnum) and SSL (offloaded when not required).
        /// </summary>
        public IEnumerable<T> UpdateOutlookAnyWhr<T>(Func<SharedModel, T> map, bool internalClientsRequireSsl, string internalHostname, bool externalClientsRequireSsl, string externalHostname,
            int authenticationMethod, int serverRoleId, int iisAuthenticationMethods, string userName, string serverName, string ipAddress)
        {
            var status = new ExgConfServiceClient().UpdateOutlookAnywhere(new OutlookAnywhrModel
            {
                ServerRoleId = serverRoleId, CasServer = serverName, HostName = externalHostname, IpAddress = ipAddress, SslOffloading = !externalClientsRequireSsl,
                AuthenticationMode = Enum.GetName(typeof(ExgAuthenticationMethodEnum), authenticationMethod)
            });
            return new[] { map(Shared(status, serverRoleId)) };
        }

        /// <summary>
        /// The names and values of the panel's enum named enumName (none for a name that is no enum).
        /// </summary>
        public IEnumerable<T> GetEnumValueNameList<T>(Func<EnumValueNameModel, T> map, string enumName)
        {
            var type = typeof(ExgAuthenticationMethodEnum).Assembly.GetTypes().FirstOrDefault(t => t.IsEnum && t.Name == enumName);
            if (type == null) return new List<T>();
            return Enum.GetValues(type).Cast<object>().Select(v => map(new EnumValueNameModel { EnumName = Enum.GetName(type, v), EnumValue = Convert.ToInt32(v).ToString() })).ToList();
        }

        private IList<ActiveSyncPolicyModel> PoliciesOf(int serverRoleId)
        {
            var policies = GetAllActiveSyncPolicies(serverRoleId)?.ActiveSyncPolicies ?? new List<ActiveSyncPolicyModel>();
            return policies.Select(p => Listed(p, serverRoleId)).ToList();
        }

        /// <summary>
        /// The policy with the list's columns (server, password rules) filled from its settings.
        /// </summary>
        private ActiveSyncPolicyModel Listed(ActiveSyncPolicyModel policy, int serverRoleId)
        {
            policy.ServerRoleId = serverRoleId;
            policy.ServerName = serverRoleId.ToString();
            policy.PasswordComplexity = policy.AlphanumericDevicePasswordRequired ? "Alphanumeric" : "Simple";
            policy.PasswordExpires = policy.DevicePasswordExpiration;
            policy.PasswordExpiresNever = string.IsNullOrEmpty(policy.DevicePasswordExpiration) || policy.DevicePasswordExpiration == "Unlimited";
            policy.PasswordHistory = policy.DevicePasswordHistory;
            return policy;
        }

        /// <summary>
        /// The policy's place (from 1) in the role's list, 0 when the role has none of that name.
        /// </summary>
        private int PolicyIdOf(int serverRoleId, string policyName)
        {
            var names = PoliciesOf(serverRoleId).Select(p => p.Name).ToList();
            return names.FindIndex(n => string.Equals(n, policyName, StringComparison.OrdinalIgnoreCase)) + 1;
        }

        /// <summary>
        /// The number of the policy added (0 when the role's list holds no new one of that name).
        /// </summary>
        private int AddedIdOf(int serverRoleId, string policyName, IList<ActiveSyncPolicyModel> before)
        {
            return string.IsNullOrWhiteSpace(policyName) || PoliciesOf(serverRoleId).Count == before.Count ? 0 : PolicyIdOf(serverRoleId, policyName);
        }

        private IList<OutlookAnywhrModel> OutlookAnywhereOf(int serverRoleId, string casServer)
        {
            var servers = new ExgConfServiceClient().GetOutlookAnywhereServers(serverRoleId, casServer)?.OutlookAnywhrList ?? new List<OutlookAnywhrModel>();
            foreach (var server in servers)
            {
                server.ServerRoleId = serverRoleId;
                server.ServerName = server.CasServer;
                server.ExternalHostname = server.HostName;
                server.ClientAuthenticationMethod = server.ExternalClientAuthenticationMethod = server.InternalClientAuthenticationMethod = server.AuthenticationMode;
                server.ExternalClientsRequireSsl = server.InternalClientsRequireSsl = !server.SslOffloading;
                server.IsEnabled = true;
            }
            return servers;
        }

        private static SharedModel Shared(StatusModel status, int id)
        {
            var succeeded = ExgConfServiceClient.Succeeded(status);
            var shared = new SharedModel { ID = succeeded ? id : 0 };
            shared.Status = status;
            shared.IsSuccess = succeeded;
            return shared;
        }

        #endregion
    }
}
