namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using BRARENEX.Common.HttpRequest.Uri;
    using Helpers;
    using Models.Databases;
    using Models.ServerResourcesReport;
    using Models.ServerRoles;
    using Models.Servers;
    using Models.Shared;
    using BRARENEX.Web.Models.Roles;
    using Newtonsoft.Json.Linq;

    #endregion

    /// <summary>
    /// Each call in this class targets a "servers/..." route under GetServiceBaseUrl() and goes
    /// through the shared ServiceClient, so it carries the same timeout, proxy and bearer token.
    /// Calls block on Result, so the calling thread waits until the response body has been read.
    /// </summary>
    public partial class ServersServiceClient : ServiceClientBase
    {
        #region Public Methods and Operators

        /// <summary>
        /// serverId defaults to 0, so a call without arguments asks for the stats of all servers
        /// ("servers/stats").
        /// </summary>
        public ServerResourcesReportModel GetServerStats(int serverId = 0)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + (serverId > 0 ? serverId + "/stats" : "stats")).Result;
            // A non-OK response is handled here and never reaches deserialisation, so the caller
            // gets either a parsed report or an error-flagged one.
            if (jsonResult.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // Unauthorized is the only status that surfaces as an exception. Every other
                // failure becomes a model the view can render.
                if (jsonResult.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    throw new UnauthorizedAccessException();
                }

                // HasError = true with both counts zeroed lets the page show an empty summary
                // instead of failing.
                return new ServerResourcesReportModel { DatabaseServersCount = 0, AppServersCount = 0, HasError = true };
            }

            var report = jsonResult.Content.ReadAsAsync<ServerResourcesReportModel>().Result;

            return report;
        }

        /// <summary>
        /// Unlike GetServerStats, this version does not check the status code. An error body is
        /// read as a ServerResourcesReportModel as it stands, and 401 does not throw.
        /// </summary>
        public async Task<ServerResourcesReportModel> GetServerStatsAsync(int serverId = 0)
        {
            // ConfigureAwait(false) lets the continuation run off the captured context, so it does
            // not need the request thread to be free.
            var response = await ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + (serverId > 0 ? serverId + "/stats" : "stats")).ConfigureAwait(continueOnCapturedContext: false);

            var report = await response.Content.ReadAsAsync<ServerResourcesReportModel>().ConfigureAwait(false);

            return report;
        }

        /// <summary>
        /// The arguments go in the query string; clusterEnabled is written as "True" or "False"
        /// through bool.ToString(). The back end answers the list of roles (404 when there is none).
        /// </summary>
        public RolesModel GetRolesNew(string rolesType = "", string roleName = "", bool clusterEnabled = false)
        {
            // The back end scopes the returned roles to the signed-in user of the token.
            var jsonResult =
               ServiceClient.GetAsync(GetServiceBaseUrl() + "Server-Roles" + Constants.AddQueryParameters("rolesType", rolesType) + "&roleName=" + Uri.EscapeDataString(roleName ?? "") + "&clusterEnabled=" + clusterEnabled).Result;

            var result = new RolesModel
            {
                Roles = jsonResult.IsSuccessStatusCode ? jsonResult.Content.ReadAsAsync<List<RoleModel>>().Result : new List<RoleModel>()
            };

            return result;
        }

        /// <summary>
        /// The search criteria go in the query string the route binds them from.
        /// </summary>
        public ServersModel GetAllServers(ServersSearchModel serverDetail)
        {
            var resultJson =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers" + SearchQuery(serverDetail)).Result;

            var servers = resultJson.Content.ReadAsAsync<ServersModel>().Result;

            return servers;
        }

        /// <summary>
        /// The servers of a platform ("" for every platform), as a grid's data: the configured ones
        /// unless allServers asks for every one.
        /// </summary>
        public KendoGridResult GetGridData(bool allServers, string platform)
        {
            var servers = GetAllServers(new ServersSearchModel { Platform = platform, ConfiguredOnly = !allServers });
            return (servers?.Servers ?? new List<ServerModel>()).AsKendoGridResult();
        }

        /// <summary>
        /// The server the input names.
        /// </summary>
        public ServerModel GetById(BRARENEX.Service.LicenseService.Input.GetByIdInput input)
        {
            return GetServerDetail(input.Id);
        }

        public ServersModel GetAllDownServers()
        {
            var resultJson =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/down").Result;

            var servers = resultJson.Content.ReadAsAsync<ServersModel>().Result;

            return servers;
        }

        /// <summary>
        /// providerName is concatenated into the path without encoding, so a name containing "/" or
        /// "?" would change the route.
        /// </summary>
        public DatabaseServerCustomModel GetAllDatabaseServersInstance(int serverRoleId, string providerName)
        {
            var resultJson = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverRoleId + "/Instance/" + providerName).Result;

            var servers = resultJson.Content.ReadAsAsync<DatabaseServerCustomModel>().Result;

            return servers;
        }

        public ServersModel GetLoadBalancerServers(ServersSearchModel serverDetail)
        {
            var resultJson =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/loadbalancedservers" + SearchQuery(serverDetail))
                    .Result;

            var servers = resultJson.Content.ReadAsAsync<ServersModel>().Result;

            return servers;
        }

        /// <summary>
        /// The service returns the stored server as a ServerModel, not a bare id, despite the local
        /// variable's name.
        /// </summary>
        public ServerModel AddServer(ServerModel serverRole)
        {
            var jsonResult = ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers", serverRole).Result;

            if (!jsonResult.IsSuccessStatusCode)
            {
                // the back end's refusal: its validation errors, or its message
                var refusal = JObject.Parse(jsonResult.Content.ReadAsStringAsync().Result);
                var reasons = (refusal["Errors"] ?? refusal["Messages"] ?? new JArray(refusal["Message"])).Select(e => (string)e);
                return new ServerModel { IsSuccess = false, ErrorDesc = string.Join(" ", reasons) };
            }

            var serverId = jsonResult.Content.ReadAsAsync<ServerModel>().Result;

            return serverId;
        }

        /// <summary>
        /// The service answers with a bare boolean, and this method wraps it in a StatusModel with
        /// a fixed message for the UI.
        /// </summary>
        public StatusModel DeleteServer(int serverId)
        {
            var jsonResult = ServiceClient.DeleteAsync(GetServiceBaseUrl() + "servers/" + serverId).Result;

            var result = jsonResult.IsSuccessStatusCode;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server deleted successfully." : "Could not delete server." };
        }

        public ServerModel GetServerDetail(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId).Result;

            var server = jsonResult.Content.ReadAsAsync<ServerModel>().Result;

            return server;
        }

        public ServerRolesModel GetAllServerRoles(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId + "/roles").Result;

            var serverRoles = jsonResult.Content.ReadAsAsync<ServerRolesModel>().Result;

            return serverRoles;
        }

        /// <summary>
        /// Every server with each role it holds (one row a role, ServerTypeId the role's id).
        /// </summary>
        public IList<BRARENEX.Web.Models.Firewalls> GetServers()
        {
            var servers = GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>();
            return servers.SelectMany(server => GetServerRoleTypes(server.ServerId).Select(role => new BRARENEX.Web.Models.Firewalls
            {
                ServerId = server.ServerId,
                ServerName = server.SystemName,
                ServerIP = server.ServerIp,
                ServerTypeId = role.RoleId
            })).ToList();
        }

        /// <summary>
        /// The roles the server holds (those of its role list with a server role of their own),
        /// each naming the catalogue role it is in SelectedRoleId.
        /// </summary>
        public IList<ServerRoleModel> GetServerRoleTypes(int serverId)
        {
            var held = (GetAllServerRoles(serverId).ServerRoles ?? new List<ServerRoleModel>()).Where(r => r.ServerRoleId > 0).ToList();
            foreach (var role in held)
            {
                role.SelectedRoleId = role.RoleId;
                role.RoleType = role.RoleType ?? role.SystemName;
                role.ResourceName = role.DisplayName;
            }
            return held;
        }

        /// <summary>
        /// Adding and updating share one endpoint. The service decides which to do from the posted
        /// model, and its own StatusModel is passed through, done as the answer's status says (the
        /// back end writes no success flag; a refusal without a body gives the answer's reason). The role's settings go beside its
        /// ServerRole (its name and description, which the route requires), as the route reads them.
        /// </summary>
        public StatusModel AddUpdateServerRole(ServerRoleModel serverRole)
        {
            var input = Newtonsoft.Json.Linq.JObject.FromObject(serverRole);
            input["ServerRole"] = Newtonsoft.Json.Linq.JObject.FromObject(new { serverRole.ServerId, serverRole.ServerRoleId, Name = serverRole.SystemName ?? serverRole.RoleType, Description = serverRole.DisplayName ?? serverRole.SystemName ?? serverRole.RoleType });
            // a refusal (the back end's 400 of the role's settings) keeps its reason in ErrorDesc
            return SendStatus<StatusModel>(HttpMethod.Post, new HcUriBuilder(BaseUri, "servers/" + serverRole.ServerId + "/roles/" + serverRole.RoleId), input);
        }

        /// <summary>
        /// The server and role ids both go in the path, in that order.
        /// </summary>
        public StatusModel DeleteServerRole(int serverId, int roleId)
        {
            var jsonResult = ServiceClient.DeleteAsync(GetServiceBaseUrl() + "servers/" + serverId + "/roles/" + roleId).Result;

            var result = jsonResult.IsSuccessStatusCode;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server deleted successfully." : "Could not delete server." };
        }

        public ServerRoleModel GetServerRoleDetail(int serverId, int roleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId + "/roles/" +
                roleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetWebServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverRoleId + "/weblimitedrole").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetOffice365ServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" +
                                       serverRoleId + "/office365role").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        /// <summary>
        /// The database role's connection check: the connection details go in the query the route binds them
        /// from; connected when it answers OK.
        /// </summary>
        public ConnectivityModel CheckDatabaseServerConnectivity(DatabaseBaseModel databaseManager)
        {
            var output = SendStatus<ConnectivityModel>(HttpMethod.Get, new HcUriBuilder(BaseUri, "servers/" + databaseManager.ServerId + "/roles/Database/Connect")
                .AddParameter("RoleId", databaseManager.RoleId).AddParameter("Provider", databaseManager.Provider).AddParameter("ServerName", databaseManager.ServerName)
                .AddParameter("IpAddress", databaseManager.IpAddress).AddParameter("Port", databaseManager.Port).AddParameter("AdminName", databaseManager.AdminName)
                .AddParameter("AdminPassword", databaseManager.AdminPassword));
            output.IsConnected = output.IsSuccess;
            return output;
        }

        /// <summary>
        /// The service replies true or false, which is turned into a StatusModel carrying a success
        /// or failure message.
        /// </summary>
        public StatusModel UpdateServer(ServerUpdateModel updateServerModel)
        {
            var resultJson =
                ServiceClient.PutAsJsonAsync(GetServiceBaseUrl() + "servers/" + updateServerModel.ServerId, updateServerModel).Result;

            var result = resultJson.IsSuccessStatusCode;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server updated successfully." : "Could not update server." };
        }

        public DotNetFrameworkVersionsModel GetDotNetFrameworkVersions(int serverId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId + "/dotnet-versions").Result;

            var version = jsonResult.Content.ReadAsAsync<DotNetFrameworkVersionsModel>().Result;

            return version;
        }

        /// <summary>
        /// An empty string is posted as the body, and only a success status is deserialised.
        /// </summary>
        public ServerRolesStatsListModel GetServerRolesStats()
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "Server-Roles/stats").Result;

            if (jsonResult.IsSuccessStatusCode)
            {
                var stats = jsonResult.Content.ReadAsAsync<ServerRolesStatsListModel>().Result;

                return stats;
            }

            // On failure an empty list model is returned, so callers get no error flag and see no
            // stats.
            return new ServerRolesStatsListModel();
        }

        public ServerRoleModel GetSharePointServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverRoleId + "/sharepointrole").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }
        public ServerRoleModel GetActiveDirectoryRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverRoleId + "/activedirectoryrole").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }
        public ServerRoleModel GetExchangeServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverRoleId + "/exchangerole").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetSkypeServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" +
                                       serverRoleId + "/skyperole").Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public SystemSummaryModel GetProcessorUsageSummary(int serverId)
        {
            return SendStatus<SystemSummaryModel>(HttpMethod.Get, new HcUriBuilder(BaseUri, "servers/" + serverId + "/server-usage/processor"));
        }

        public RamSummaryModel GetRamUsageSummary(int serverId)
        {
            return SendStatus<RamSummaryModel>(HttpMethod.Get, new HcUriBuilder(BaseUri, "servers/" + serverId + "/server-usage/ram"));
        }

        public SystemModel GetServerSummary(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/" + serverId + "/server-summary").Result;

            var summary = jsonResult.Content.ReadAsAsync<SystemModel>().Result;

            return summary;
        }

        /// <summary>
        /// A PUT to this route triggers a restart; done as the answer's status says, a refusal with the agent's reason.
        /// </summary>
        public SystemModel RestartServer(int serverId)
        {
            return SendStatus<SystemModel>(HttpMethod.Put, new HcUriBuilder(BaseUri, "servers/" + serverId + "/restart"));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The search as the query string the servers routes bind it from.
        /// </summary>
        private static string SearchQuery(ServersSearchModel search)
        {
            search = search ?? new ServersSearchModel();
            return "?ConfiguredOnly=" + search.ConfiguredOnly
                   + "&SystemName=" + Uri.EscapeDataString(search.SystemName ?? "")
                   + "&ServerIp=" + Uri.EscapeDataString(search.ServerIp ?? "")
                   + "&Platform=" + Uri.EscapeDataString(search.Platform ?? "")
                   + "&ServerRole=" + Uri.EscapeDataString(search.ServerRole ?? "")
                   + "&ProviderName=" + Uri.EscapeDataString(search.ProviderName ?? "")
                   + "&CurrentPage=" + search.CurrentPage + "&PageSize=" + search.PageSize;
        }

        #endregion

        #region Control servers

        /// <summary>
        /// The address of the server; null for none (0).
        /// </summary>
        public string GetServerIPByServerId(int serverId)
        {
            return serverId > 0 ? GetServerDetail(serverId)?.ServerIp : null;
        }

        /// <summary>
        /// Where a server role is: the name of the server that holds it; null for none.
        /// </summary>
        public string GetLocationName(int serverRoleId)
        {
            return (GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>())
                .FirstOrDefault(server => GetServerRoleTypes(server.ServerId).Any(role => role.ServerRoleId == serverRoleId))?.SystemName;
        }

        /// <summary>
        /// Every managed server, configured or not.
        /// </summary>
        public List<ServerModel> ListAllServers()
        {
            return (GetAllServers(new ServersSearchModel { ConfiguredOnly = false }).Servers ?? new List<ServerModel>()).ToList();
        }

        /// <summary>
        /// The servers the control server can provision.
        /// </summary>
        public List<Models.ControlServer.ProvisioningServerModel> ListProvisioningServersByCSId(int controlServerId, string flag)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "control-servers/provisioning-servers?ControlServerId=" + controlServerId + "&Flag=" + flag).Result;
            var servers = jsonResult.IsSuccessStatusCode ? jsonResult.Content.ReadAsAsync<Models.ControlServer.ProvisioningServersModel>().Result : null;
            return servers?.ProvisioningServers?.ToList() ?? new List<Models.ControlServer.ProvisioningServerModel>();
        }

        #endregion

        #region Virtual machine servers

        /// <summary>
        /// The display name of a server (its system name when it has none).
        /// </summary>
        public string GetServerNameById(int serverId)
        {
            var server = GetServerDetail(serverId);
            return server == null ? null : server.DisplayName ?? server.SystemName;
        }

        /// <summary>
        /// The quota setting a new machine of the provider server gets (the server's default; 0 when it has none).
        /// </summary>
        public int GetDefaultServerQuota(int serverId)
        {
            var response = ServiceClient.GetAsync(GetServiceBaseUrl() + "virtualization-server/" + serverId + "/default-quota").Result;
            var quota = response.IsSuccessStatusCode ? response.Content.ReadAsAsync<TemplateModel>().Result : null;
            return quota == null ? 0 : quota.Id;
        }

        #endregion
    }
}
