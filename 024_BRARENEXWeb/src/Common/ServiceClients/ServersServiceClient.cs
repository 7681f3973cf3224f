namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Helpers;
    using Models.Databases;
    using Models.ServerResourcesReport;
    using Models.ServerRoles;
    using Models.Servers;
    using Models.Shared;
    using BRARENEX.Web.Models.Roles;

    #endregion

    /// <summary>
    /// Each call in this class targets a "servers/..." route under GetServiceBaseUrl() and goes
    /// through the shared ServiceClient, so it carries the same timeout, proxy and bearer token.
    /// Calls block on Result, so the calling thread waits until the response body has been read.
    /// </summary>
    public class ServersServiceClient : ServiceClientBase
    {
        #region Public Methods and Operators

        /// <summary>
        /// serverId defaults to 0, so a call without arguments still sends a full route ending in
        /// "/0".
        /// </summary>
        public ServerResourcesReportModel GetServerStats(int serverId = 0)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerStats/" + serverId).Result;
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
            var response = await ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerStats/" + serverId).ConfigureAwait(continueOnCapturedContext: false);

            var report = await response.Content.ReadAsAsync<ServerResourcesReportModel>().ConfigureAwait(false);

            return report;
        }

        /// <summary>
        /// Every argument is placed in the path, so an empty rolesType or roleName leaves an empty
        /// segment between slashes. clusterEnabled is written as "True" or "False" through
        /// bool.ToString().
        /// </summary>
        public RolesModel GetRolesNew(string rolesType = "", string roleName = "", bool clusterEnabled = false)
        {
            // The current user's network id is added as the last path segment, so the service can
            // scope the returned roles to that user.
            var jsonResult =
               ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerRolesNew/" + rolesType + "/" + roleName + "/" + clusterEnabled + "/" + SessionObjects.LoginedUserId).Result;

            var result = jsonResult.Content.ReadAsAsync<RolesModel>().Result;

            return result;
        }

        /// <summary>
        /// The search criteria go in a JSON POST body instead of the URL, so any number of filter
        /// fields can be sent.
        /// </summary>
        public ServersModel GetAllServers(ServersSearchModel serverDetail)
        {
            var resultJson =
                ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/GetAllServers", serverDetail).Result;

            var servers = resultJson.Content.ReadAsAsync<ServersModel>().Result;

            return servers;
        }

        public ServersModel GetAllDownServers()
        {
            // An empty string is posted as the body because this endpoint takes no criteria but is
            // reached with POST.
            var resultJson =
                ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/GetAllDownServers", "").Result;

            var servers = resultJson.Content.ReadAsAsync<ServersModel>().Result;

            return servers;
        }

        /// <summary>
        /// providerName is concatenated into the path without encoding, so a name containing "/" or
        /// "?" would change the route.
        /// </summary>
        public DatabaseServerCustomModel GetAllDatabaseServersInstance(int serverRoleId, string providerName)
        {
            var resultJson = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetAllDatabaseServersInstance/" + serverRoleId + "/" + providerName).Result;

            var servers = resultJson.Content.ReadAsAsync<DatabaseServerCustomModel>().Result;

            return servers;
        }

        public ServersModel GetLoadBalancerServers(ServersSearchModel serverDetail)
        {
            var resultJson =
                ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/GetLoadBalancerServers", serverDetail)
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
            var jsonResult = ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/AddServer", serverRole).Result;

            var serverId = jsonResult.Content.ReadAsAsync<ServerModel>().Result;

            return serverId;
        }

        /// <summary>
        /// The service answers with a bare boolean, and this method wraps it in a StatusModel with
        /// a fixed message for the UI.
        /// </summary>
        public StatusModel DeleteServer(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/DeleteServer/" + serverId).Result;

            // A body that cannot be parsed as a bool makes this Result throw an aggregate
            // exception rather than return false.
            var result = jsonResult.Content.ReadAsAsync<bool>().Result;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server deleted successfully." : "Could not delete server." };
        }

        public ServerModel GetServerDetail(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerDetail/" + serverId).Result;

            var server = jsonResult.Content.ReadAsAsync<ServerModel>().Result;

            return server;
        }

        public ServerRolesModel GetAllServerRoles(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetAllServerRoles/" + serverId).Result;

            var serverRoles = jsonResult.Content.ReadAsAsync<ServerRolesModel>().Result;

            return serverRoles;
        }

        /// <summary>
        /// Adding and updating share one endpoint. The service decides which to do from the posted
        /// model, and its own StatusModel is passed through unchanged.
        /// </summary>
        public StatusModel AddUpdateServerRole(ServerRoleModel serverRole)
        {
            var jsonResult = ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/AddUpdateServerRole", serverRole).Result;

            var statusModel = jsonResult.Content.ReadAsAsync<StatusModel>().Result;

            return statusModel;
        }

        /// <summary>
        /// The server and role ids both go in the path, in that order.
        /// </summary>
        public StatusModel DeleteServerRole(int serverId, int roleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/DeleteServerRole/" + serverId + "/" + roleId).Result;

            var result = jsonResult.Content.ReadAsAsync<bool>().Result;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server deleted successfully." : "Could not delete server." };
        }

        public ServerRoleModel GetServerRoleDetail(int serverId, int roleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerRoleDetail/" + serverId + "/" +
                roleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetWebServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetWebServerLimitedRoleProperties/" + serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetOffice365ServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetOffice365ServerLimitedRoleProperties/" +
                                       serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        /// <summary>
        /// The connection details are posted instead of put in the URL, so credentials in the model
        /// stay out of the path.
        /// </summary>
        public ConnectivityModel CheckDatabaseServerConnectivity(DatabaseBaseModel databaseManager)
        {
            var output =
                ServiceClient.PostAsJsonAsync(
                    GetServiceBaseUrl() + "servers/CheckDatabaseServerConnectivity/", databaseManager).Result;

            return output.Content.ReadAsAsync<ConnectivityModel>().Result;
        }

        /// <summary>
        /// The service replies true or false, which is turned into a StatusModel carrying a success
        /// or failure message.
        /// </summary>
        public StatusModel UpdateServer(ServerUpdateModel updateServerModel)
        {
            var resultJson =
                ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/UpdateServer", updateServerModel).Result;

            var result = resultJson.Content.ReadAsAsync<bool>().Result;

            return new StatusModel { IsSuccess = result, ErrorDesc = result ? "Server updated successfully." : "Could not update server." };
        }

        public DotNetFrameworkVersionsModel GetDotNetFrameworkVersions(int serverId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetDotNetFrameworkVersions/" + serverId).Result;

            var version = jsonResult.Content.ReadAsAsync<DotNetFrameworkVersionsModel>().Result;

            return version;
        }

        /// <summary>
        /// An empty string is posted as the body, and only a success status is deserialised.
        /// </summary>
        public ServerRolesStatsListModel GetServerRolesStats()
        {
            var jsonResult = ServiceClient.PostAsJsonAsync(GetServiceBaseUrl() + "servers/GetServerRolesStats", string.Empty).Result;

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
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetSharePointServerLimitedRoleProperties/" + serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }
        public ServerRoleModel GetActiveDirectoryRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetActiveDirectoryRoleProperties/" + serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }
        public ServerRoleModel GetExchangeServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetExchangeServerLimitedRoleProperties/" + serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public ServerRoleModel GetSkypeServerLimitedRoleProperties(int serverRoleId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetSkypeServerLimitedRoleProperties/" +
                                       serverRoleId).Result;

            var serverRole = jsonResult.Content.ReadAsAsync<ServerRoleModel>().Result;

            return serverRole;
        }

        public SystemSummaryModel GetProcessorUsageSummary(int serverId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetProcessorUsageSummary/" + serverId).Result;

            var summary = jsonResult.Content.ReadAsAsync<SystemSummaryModel>().Result;

            return summary;
        }

        public RamSummaryModel GetRamUsageSummary(int serverId)
        {
            var jsonResult =
                ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetRamUsageSummary/" + serverId).Result;

            var summary = jsonResult.Content.ReadAsAsync<RamSummaryModel>().Result;

            return summary;
        }

        public SystemModel GetServerSummary(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/GetServerSummary/" + serverId).Result;

            var summary = jsonResult.Content.ReadAsAsync<SystemModel>().Result;

            return summary;
        }

        /// <summary>
        /// A GET to this route triggers a restart. The service's reply is read as a SystemModel.
        /// </summary>
        public SystemModel RestartServer(int serverId)
        {
            var jsonResult = ServiceClient.GetAsync(GetServiceBaseUrl() + "servers/RestartServer/" + serverId).Result;

            var summary = jsonResult.Content.ReadAsAsync<SystemModel>().Result;

            return summary;
        }

        #endregion
    }
}
