// Stand-in for the Exchange server provisioning agent, its server configuration: the mailbox
// databases (mounted or not), the public folder mailboxes with their settings, the settings of the
// ActiveSync policies (the first policy is the default) and Outlook Anywhere on each client access
// server, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Server configuration

        private readonly Dictionary<string, ExchangeDatabasePDto> _databases = new Dictionary<string, ExchangeDatabasePDto>(StringComparer.OrdinalIgnoreCase)
        {
            ["Mailbox Database 01"] = new ExchangeDatabasePDto { DatabaseName = "Mailbox Database 01", Mount = true }
        };
        private readonly Dictionary<string, ExchAdvancePropertiesPDto> _pfMailboxes = new Dictionary<string, ExchAdvancePropertiesPDto>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ActiveSyncPolicyPDto> _activeSyncSettings = new Dictionary<string, ActiveSyncPolicyPDto>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, OutlookAnywhrPDto> _outlookAnywhere = new Dictionary<string, OutlookAnywhrPDto>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The mailbox database of that name, or null.
        /// </summary>
        public ExchangeDatabasePDto DatabaseOf(string name)
        {
            lock (_recipients)
                return _databases.TryGetValue(name ?? "", out var database) ? database : null;
        }

        public ExchangeDatabaseListPDto GetMailboxDatabases(ExchangeSettingsPDto settings)
        {
            lock (_recipients)
                return new ExchangeDatabaseListPDto { Databases = _databases.Keys.ToList() };
        }

        public StatusPDto CreateExchangeDatabaseEx(ExchangeDatabasePDto mbxDatbasePDto)
        {
            lock (_recipients)
            {
                if (string.IsNullOrEmpty(mbxDatbasePDto.DatabaseName) || _databases.ContainsKey(mbxDatbasePDto.DatabaseName))
                    return Status(false, "The mailbox database " + mbxDatbasePDto.DatabaseName + " exists already or has no name");
                _databases[mbxDatbasePDto.DatabaseName] = mbxDatbasePDto;
                return Status(true, "Mailbox database created");
            }
        }

        public StatusPDto DeleteExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            lock (_recipients)
                return _databases.Remove(mbxDatbasePDto.DatabaseName ?? "") ? Status(true, "Mailbox database deleted") : Status(false, "No mailbox database " + mbxDatbasePDto.DatabaseName);
        }

        public StatusPDto MountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto) => Mount(mbxDatbasePDto.DatabaseName, true);

        public StatusPDto DismountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto) => Mount(mbxDatbasePDto.DatabaseName, false);

        private StatusPDto Mount(string name, bool mount)
        {
            lock (_recipients)
            {
                if (!_databases.TryGetValue(name ?? "", out var database))
                    return Status(false, "No mailbox database " + name);
                database.Mount = mount;
                return Status(true, mount ? "Mailbox database mounted" : "Mailbox database dismounted");
            }
        }

        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy)
        {
            lock (_recipients)
            {
                if (string.IsNullOrEmpty(pfInfo.MailboxName) || _pfMailboxes.ContainsKey(pfInfo.MailboxName))
                    return Status(false, "The public folder mailbox " + pfInfo.MailboxName + " exists already or has no name");
                _pfMailboxes[pfInfo.MailboxName] = new ExchAdvancePropertiesPDto { HideFromAddressBook = bIsExcludedFromServingHierarchy, MailboxDatabase = pfInfo.Path };
                return Status(true, "Public folder mailbox created");
            }
        }

        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo)
        {
            lock (_recipients)
                return _pfMailboxes.Remove(pfInfo.MailboxName ?? "") ? Status(true, "Public folder mailbox deleted") : Status(false, "No public folder mailbox " + pfInfo.MailboxName);
        }

        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo)
        {
            lock (_recipients)
                return _pfMailboxes.TryGetValue(pfInfo.MailboxName ?? "", out var settings) ? settings : null;
        }

        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            lock (_recipients)
            {
                if (!_pfMailboxes.ContainsKey(pfInfo.MailboxName ?? ""))
                    return Status(false, "No public folder mailbox " + pfInfo.MailboxName);
                _pfMailboxes[pfInfo.MailboxName] = oProperties;
                return Status(true, "Public folder mailbox changed");
            }
        }

        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo)
        {
            lock (_recipients)
                return new ExchangeRecipientListPDto { Recipients = _pfMailboxes.Keys.ToDictionary(k => k, k => k, StringComparer.OrdinalIgnoreCase) };
        }

        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicy)
        {
            lock (_recipients)
            {
                var name = _activeSyncPolicies.FirstOrDefault(p => string.Equals(p, activeSyncPolicy.PolicyName, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    return null;
                var settings = _activeSyncSettings.TryGetValue(name, out var kept) ? kept : new ActiveSyncPolicyPDto { Name = name, AllowNonProvisionableDevices = true, AttachmentsEnabled = true };
                settings.IsDefault = name == _activeSyncPolicies.First();
                return settings;
            }
        }

        public StatusPDto CreateActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicy, ActiveSyncPolicyPDto asProperties)
        {
            lock (_recipients)
            {
                if (string.IsNullOrEmpty(activeSyncPolicy.PolicyName) || _activeSyncPolicies.Contains(activeSyncPolicy.PolicyName, StringComparer.OrdinalIgnoreCase))
                    return Status(false, "The ActiveSync policy " + activeSyncPolicy.PolicyName + " exists already or has no name");
                _activeSyncPolicies.Add(activeSyncPolicy.PolicyName);
                asProperties.Name = activeSyncPolicy.PolicyName;
                _activeSyncSettings[activeSyncPolicy.PolicyName] = asProperties;
                return Status(true, "ActiveSync policy created");
            }
        }

        public StatusPDto UpdateActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicy, ActiveSyncPolicyPDto asProperties)
        {
            lock (_recipients)
            {
                var name = _activeSyncPolicies.FirstOrDefault(p => string.Equals(p, activeSyncPolicy.PolicyName, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    return Status(false, "No ActiveSync policy " + activeSyncPolicy.PolicyName);
                asProperties.Name = name;
                _activeSyncSettings[name] = asProperties;
                return Status(true, "ActiveSync policy changed");
            }
        }

        public StatusPDto DeleteActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicy)
        {
            lock (_recipients)
            {
                var name = _activeSyncPolicies.FirstOrDefault(p => string.Equals(p, activeSyncPolicy.PolicyName, StringComparison.OrdinalIgnoreCase));
                if (name == null || name == _activeSyncPolicies.First())
                    return Status(false, name == null ? "No ActiveSync policy " + activeSyncPolicy.PolicyName : "The default ActiveSync policy can't be deleted");
                _activeSyncPolicies.Remove(name);
                _activeSyncSettings.Remove(name);
                return Status(true, "ActiveSync policy deleted");
            }
        }

        public StatusPDto MakeActiveSyncPolicyAsDefault(ActiveSyncPolicySettingPDto activeSyncPolicy)
        {
            lock (_recipients)
            {
                var name = _activeSyncPolicies.FirstOrDefault(p => string.Equals(p, activeSyncPolicy.PolicyName, StringComparison.OrdinalIgnoreCase));
                if (name == null)
                    return Status(false, "No ActiveSync policy " + activeSyncPolicy.PolicyName);
                _activeSyncPolicies.Remove(name);
                _activeSyncPolicies.Insert(0, name);
                return Status(true, "ActiveSync policy made the default");
            }
        }

        /// <summary>
        /// Outlook Anywhere on the client access servers: the Exchange server asked is one.
        /// </summary>
        public OutlookAnywhrListPDto GetOutlookAnywhereServers(OutlookAnywhrPDto outlookAnywhrPDto)
        {
            lock (_recipients)
            {
                if (!string.IsNullOrEmpty(outlookAnywhrPDto.HostName) && !_outlookAnywhere.ContainsKey(outlookAnywhrPDto.HostName))
                    _outlookAnywhere[outlookAnywhrPDto.HostName] = new OutlookAnywhrPDto { CasServer = outlookAnywhrPDto.HostName, AuthenticationMode = "Basic", RPCPath = "/rpc" };
                return new OutlookAnywhrListPDto { Servers = _outlookAnywhere.Values.ToList() };
            }
        }

        public StatusPDto UpdateOutlookAnywhere(OutlookAnywhrPDto outLookPDto)
        {
            lock (_recipients)
            {
                var server = string.IsNullOrEmpty(outLookPDto.CasServer) ? outLookPDto.HostName : outLookPDto.CasServer;
                if (string.IsNullOrEmpty(server))
                    return Status(false, "No client access server given");
                _outlookAnywhere[server] = new OutlookAnywhrPDto
                {
                    CasServer = server, ExternalHostName = outLookPDto.ExternalHostName, AuthenticationMode = outLookPDto.AuthenticationMode,
                    SslOffloading = outLookPDto.SslOffloading, IpAddress = outLookPDto.IpAddress, RPCPath = outLookPDto.RPCPath
                };
                return Status(true, "Outlook Anywhere changed");
            }
        }

        #endregion
    }
}
