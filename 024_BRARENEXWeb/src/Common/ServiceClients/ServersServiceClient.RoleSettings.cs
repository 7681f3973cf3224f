namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.HttpRequest.Uri;
    using Models.ServerRoles;
    using Models.Servers;

    #endregion

    /// <summary>
    /// A role's settings are the matching part of the role's detail ("servers/{serverId}/roles/{roleId}"),
    /// saved back through the same route as the role.
    /// </summary>
    public partial class ServersServiceClient
    {
        #region Role Settings

        private T GetRoleSettings<T>(int serverId, int roleId, Func<ServerRoleModel, T> settings) where T : class, new()
        {
            var role = GetServerRoleDetail(serverId, roleId);
            if (role == null)
                return null;
            var result = settings(role) ?? new T();
            dynamic item = result;
            item.ServerId = serverId;
            item.RoleId = roleId;
            return result;
        }

        private bool SaveRoleSettings(int serverId, int roleId, Action<ServerRoleModel> settings)
        {
            var role = GetServerRoleDetail(serverId, roleId);
            if (role == null)
                return false;
            settings(role);
            // the route's roleId is the catalogue role's; the body names the server's role by it alone (a row id
            // other than 0 would have to equal it)
            role.ServerRoleId = 0;
            var status = AddUpdateServerRole(role);
            RoleSettingsRefusal = status.IsSuccess ? null : status.ErrorDesc;
            return status.IsSuccess;
        }

        /// <summary>
        /// Why the back end refused the last role settings saved (null when they were taken).
        /// </summary>
        public string RoleSettingsRefusal { get; private set; }

        public WebServerRole GetWebServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.WebRoleSettings); }
        public DnsServerRole GetDnsServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.DnsRoleSettings); }
        public DatabaseServerRole GetDatabaseServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.DatabaseRoleSettings); }
        public MailServerRole GetMailServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.MailRoleSettings); }
        public SharePointServerRole GetSharepointServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.SharePointRoleSettings); }
        public VirtualizationServerRole GetVirtualizationServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.VirtualizationRoleSettings); }
        public ExchangeServerRole GetExchangeServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.ExchangeRoleSettings); }
        public SkypeServerRole GetSkypeServerRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.SkypeRoleSettings); }
        public ActiveDirectoryRole GetActiveDirectoryRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.ActiveDirectoryRoleSettings); }
        public Office365ServerRole GetMsOnlineRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.Office365ServerSettings); }
        public AmazonServerRole GetAmazonRoleSettings(int serverId, int roleId) { return GetRoleSettings(serverId, roleId, r => r.AmazonServerRoleSettings); }

        /// <summary>
        /// The role's type name (its RoleType), e.g. "(Client)" for a DNS role that only resolves.
        /// </summary>
        public string GetRoleTypesByRoleIdAndServerId(int roleId, int serverId)
        {
            var role = GetServerRoleDetail(serverId, roleId);
            return role == null ? null : role.RoleType;
        }

        public bool UpdateDnsServerRole(DnsServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.DnsRoleSettings = settings); }
        public bool OverWriteWebSiteTypeToWin(WebServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.WebRoleSettings = settings); }
        public bool AddWebServerTypeToDomain(WebServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.WebRoleSettings = settings); }
        public string AddIaasServerRoleDetail(IaasServerRole settings)
        {
            return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.IaasRoleSettings = settings) ? BRARENEX.Common.Constants.CommonConstants.SuccessCode : BRARENEX.Common.Constants.CommonConstants.ErrorServerUnavailableCode;
        }
        public bool UpdateVirtualizationStatus(VirtualizationServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.VirtualizationRoleSettings = settings); }
        public bool UpdateAmazonServerRole(AmazonServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.AmazonServerRoleSettings = settings); }
        public bool UpdateOffice365ServerRole(Office365ServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.Office365ServerSettings = settings); }
        public bool UpdateSharePointServerRole(SharePointServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.SharePointRoleSettings = settings); }
        public bool UpdateSkypeServerRole(SkypeServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.SkypeRoleSettings = settings); }
        public bool UpdateMailServerRole(MailServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => { settings.SelectedMailServerType = settings.SelectedMailServerType ?? r.MailRoleSettings?.SelectedMailServerType; r.MailRoleSettings = settings; }); }
        public bool UpdateExchangeServerRole(ExchangeServerRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => { settings.SelectedExchangeServerType = settings.SelectedExchangeServerType ?? r.ExchangeRoleSettings?.SelectedExchangeServerType; r.ExchangeRoleSettings = settings; }); }
        public bool UpdateActiveDirectoryRole(ActiveDirectoryRole settings) { return SaveRoleSettings(settings.ServerId, settings.RoleId, r => r.ActiveDirectoryRoleSettings = settings); }

        public string AddIaasRoleToWindwosServer(int serverId, int roleId, string domainUserName)
        {
            return new VmServiceClient().RunPowershellScriptByScriptName(serverId, string.Format("{0}_Iaas.ps1", OSType.Windows), new[] { roleId.ToString(), domainUserName });
        }

        #endregion

        #region Database server instances (kept in the settings of a database role; ServerInfoId is the role's ServerRoleId)

        public DatabaseServerInstance GetServerByServerName(string serverName)
        {
            return DatabaseInstances(0).FirstOrDefault(i => i.ServerName == serverName);
        }

        public DatabaseServerInstance GetServerByServerInfoId(int serverInfoId)
        {
            return DatabaseInstances(0).FirstOrDefault(i => i.ServerInfoId == serverInfoId);
        }

        /// <summary>
        /// Adds the instance to the settings of its server's database role; the role's ServerRoleId (0 when refused).
        /// </summary>
        public int AddAuroraDbServer(AuroraDbServerModel instance)
        {
            var serverRoleId = 0;
            return SaveRoleSettings(instance.ServerId, instance.RoleId, r =>
            {
                serverRoleId = r.ServerRoleId;
                var settings = r.DatabaseRoleSettings = r.DatabaseRoleSettings ?? new DatabaseServerRole();
                if (instance.SqlServer)
                    (settings.SqlInstances = settings.SqlInstances ?? new List<SqlInstance>()).Add(new SqlInstance { ServerName = instance.ServerName, DatabasePath = instance.DatabaseName, IpAddress = instance.Address, Port = instance.Port.ToString(), AdminName = instance.AdminUserName, AdminPassword = instance.AdminPassword });
                else
                    (settings.MySqlInstances = settings.MySqlInstances ?? new List<MySqlInstance>()).Add(new MySqlInstance { ServerName = instance.ServerName, InstallPath = instance.DatabaseName, IpAddress = instance.Address, Port = instance.Port.ToString(), AdminName = instance.AdminUserName, AdminPassword = instance.AdminPassword });
            }) ? serverRoleId : 0;
        }

        /// <summary>
        /// Takes the named SQL Server (or MySQL) instance out of the settings of the server's database role; the role's
        /// ServerRoleId (0 when the role holds no such instance).
        /// </summary>
        public int RemoveServerById(int serverId, int roleId, string serverName, bool sqlServer)
        {
            var serverRoleId = 0;
            return SaveRoleSettings(serverId, roleId, r =>
            {
                var settings = r.DatabaseRoleSettings ?? new DatabaseServerRole();
                if ((sqlServer ? (settings.SqlInstances ?? new List<SqlInstance>()).RemoveAll(i => i.ServerName == serverName)
                    : (settings.MySqlInstances ?? new List<MySqlInstance>()).RemoveAll(i => i.ServerName == serverName)) > 0)
                    serverRoleId = r.ServerRoleId;
            }) ? serverRoleId : 0;
        }

        public IList<DatabaseServerInstance> GetMySqlInstancesDetail(int serverId)
        {
            return DatabaseInstances(serverId).Where(i => i.LinkedServerName != null).ToList();
        }

        /// <summary>
        /// The instances the database roles of the server (0: of every database server) hold; a MySQL one's
        /// linked server is named as the instance.
        /// </summary>
        private IEnumerable<DatabaseServerInstance> DatabaseInstances(int serverId)
        {
            var serverIds = serverId > 0 ? new[] { serverId } : GetAllServers(new ServersSearchModel { ServerRole = "DBS" }).Servers.Select(s => s.ServerId);
            return serverIds.SelectMany(id => GetAllServerRoles(id).ServerRoles.Where(r => r.DatabaseRoleSettings != null)).SelectMany(r =>
                (r.DatabaseRoleSettings.SqlInstances ?? new List<SqlInstance>()).Select(i => Instance(r, i.ServerName, i.IpAddress, i.Port, i.AdminName, i.AdminPassword, null))
                .Concat((r.DatabaseRoleSettings.MySqlInstances ?? new List<MySqlInstance>()).Select(i => Instance(r, i.ServerName, i.IpAddress, i.Port, i.AdminName, i.AdminPassword, i.ServerName))));
        }

        private static DatabaseServerInstance Instance(ServerRoleModel role, string serverName, string ipAddress, string port, string adminName, string adminPassword, string linkedServerName)
        {
            int portNumber;
            int.TryParse(port, out portNumber);
            return new DatabaseServerInstance { ServerInfoId = role.ServerRoleId, ServerRoleId = role.ServerRoleId, RoleId = role.RoleId, ServerName = serverName, IpAddress = ipAddress, Port = portNumber, SqlUserName = adminName, Password = adminPassword, LinkedServerName = linkedServerName };
        }

        #endregion
    }
}
