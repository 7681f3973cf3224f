namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.HttpRequest.Uri;
    using Models.ServerRoles;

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
            return AddUpdateServerRole(role).IsSuccess;
        }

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
        public bool UpdateVirtualizationStatus(int serverId, int roleId) { return SaveRoleSettings(serverId, roleId, r => { }); }

        public string AddIaasRoleToWindwosServer(int serverId, int roleId, string domainUserName)
        {
            return new VmServiceClient().RunPowershellScriptByScriptName(serverId, string.Format("{0}_Iaas.ps1", OSType.Windows), new[] { roleId.ToString(), domainUserName });
        }

        #endregion

        #region Database server instances ("servers/database-instances")

        public DatabaseServerInstance GetServerByServerName(string serverName)
        {
            var route = new HcUriBuilder(BaseUri, "servers/database-instances");
            route.AddParameter("serverName", serverName);
            var instance = SendStatus<DatabaseServerInstance>(HttpMethod.Get, route);
            return instance.IsSuccess ? instance : null;
        }

        public DatabaseServerInstance GetServerByServerInfoId(int serverInfoId)
        {
            var instance = SendStatus<DatabaseServerInstance>(HttpMethod.Get, new HcUriBuilder(BaseUri, "servers/database-instances/" + serverInfoId));
            return instance.IsSuccess ? instance : null;
        }

        /// <summary>
        /// Adds the instance to the server list; its new id (0 when refused).
        /// </summary>
        public int AddAuroraDbServer(AuroraDbServerModel instance)
        {
            var added = SendStatus<DatabaseServerInstance>(HttpMethod.Post, new HcUriBuilder(BaseUri, "servers/database-instances"), instance);
            return added.IsSuccess ? added.ServerInfoId : 0;
        }

        /// <summary>
        /// Removes the instance from the server list; its id (0 when none was removed).
        /// </summary>
        public int RemoveServerById(int serverInfoId)
        {
            return SendStatus<DatabaseServerInstance>(HttpMethod.Delete, new HcUriBuilder(BaseUri, "servers/database-instances/" + serverInfoId)).IsSuccess ? serverInfoId : 0;
        }

        public IList<DatabaseServerInstance> GetMySqlInstancesDetail(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId + "/database-instances").Result;
            return jsonResult.IsSuccessStatusCode ? jsonResult.Content.ReadAsAsync<List<DatabaseServerInstance>>().Result : new List<DatabaseServerInstance>();
        }

        #endregion
    }
}
