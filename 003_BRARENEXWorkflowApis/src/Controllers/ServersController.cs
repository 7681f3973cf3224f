/*
 * Serves the HTTP endpoints under the "servers" route prefix for listing, inspecting, adding,
 * updating, deleting and restarting servers, reading their usage and stats, collecting database
 * instances and running scripts. Each action hands its work to an injected transaction object and
 * wraps what comes back in an HttpResponseMessage. Actions whose result has IsSuccess answer 200
 * on success and otherwise the HttpStatus carried by that same result, so the transaction picks
 * the error code. The listing actions assign the caller's id to the servers transaction's UserId
 * before calling its query method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Placed on the class, this filter applies to every action below, not just selected ones.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("servers")]
    public class ServersController : BaseController
    {
        #region Private Fields         
        private readonly IServersTransaction serversTransaction;
        
        private readonly IServerResourcesReportTransaction serverResourcesReportTransaction;
        private readonly IUserPermissionsTransaction userPermissionsTransaction;
        private readonly IEndpointsTransaction _endpointsTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;

        private readonly IWebsitesTransaction _websitesTransaction;

        #endregion

        #region Constructors
        public ServersController(IServersTransaction serversTransaction, IServerResourcesReportTransaction serverResourceReportTransaction, IUserPermissionsTransaction userPermTransaction,
            IEndpointsTransaction endpointTransaction, ICustomerSettingTransaction customerSettingTransaction, IWebsitesTransaction  websitesTransaction
            )
        {
            this.serversTransaction = serversTransaction;
            this.serverResourcesReportTransaction = serverResourceReportTransaction;
            this.userPermissionsTransaction = userPermTransaction;
            this._endpointsTransaction = endpointTransaction;
            this._customerSettingTransaction = customerSettingTransaction;
           
            this._websitesTransaction = websitesTransaction;

        }

        #endregion

        [Route("", Name = "GetAllServers")]
        [HttpGet]
        public HttpResponseMessage GetAllServers([FromUri]ServersSearchDto searchDto)
        {
            // Listing reads the id from ConditionalApiUserId, while AddServer and DeleteServer
            // pass ApiUserId.
            serversTransaction.UserId = ConditionalApiUserId;
            var servers = serversTransaction.GetAllServers(searchDto);
            return Request.CreateResponse(HttpStatusCode.OK, servers);
        }

        [HttpGet]
        [Route("down", Name = "GetAllDownServers")]
        public HttpResponseMessage GetAllDownServers()
        {
            var servers = serversTransaction.GetAllDownServers();
            return Request.CreateResponse(HttpStatusCode.OK, servers);
        }


        /// <summary>
        /// A serverRoleId of 0 takes the branch that reads every configured server with server role
        /// "DBS", looking up each one's role details by server and role id; a positive id looks up
        /// that single role.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(0)}/Instance/{providerName}", Name = "GetAllDatabaseServersInstance")]
        public HttpResponseMessage GetAllDatabaseServersInstance(int serverRoleId, string providerName)
        {
            // the instances kept in the settings of the database server role, or of every server holding it
            var serverRoles = serverRoleId > 0
                ? new List<ServerRoleDto> { serversTransaction.GetServerRoleDetails(serverRoleId) }
                : serversTransaction.GetAllServers(new ServersSearchDto { ServerRole = "DBS", ConfiguredOnly = true }).Servers
                    .Select(server => serversTransaction.GetServerRoleDetails(server.ServerId, server.RoleId)).ToList();
            // Null role details and roles without DatabaseRoleSettings are dropped here, so an
            // unknown id or an empty server list gives two empty instance lists rather than an
            // error.
            var settings = serverRoles.Where(role => role != null && role.DatabaseRoleSettings != null).Select(role => role.DatabaseRoleSettings).ToList();
            // The provider match ignores case: "mysql" sets mySqlOnly, which empties SqlInstances
            // and fills only MySqlInstances. A name matching neither "MySql" nor "MsSql", such as
            // "Oracle" or null, leaves both flags false and fills both lists.
            var mySqlOnly = string.Equals(providerName, "MySql", StringComparison.OrdinalIgnoreCase);
            var sqlOnly = string.Equals(providerName, "MsSql", StringComparison.OrdinalIgnoreCase);
            // A settings entry whose instance list is null is treated as empty, so SelectMany
            // never sees a null sequence.
            var instances = new DatabaseServerCustomDto
            {
                SqlInstances = mySqlOnly ? new List<SqlInstanceDto>() : settings.SelectMany(s => s.SqlInstances ?? new List<SqlInstance>())
                    .Select(i => new SqlInstanceDto { ServerName = i.ServerName, DatabasePath = i.DatabasePath, IpAddress = i.IpAddress }).ToList(),
                MySqlInstances = sqlOnly ? new List<MySqlInstanceDto>() : settings.SelectMany(s => s.MySqlInstances ?? new List<MySqlInstance>())
                    .Select(i => new MySqlInstanceDto { ServerName = i.ServerName, InstallPath = i.InstallPath, IpAddress = i.IpAddress }).ToList()
            };
            return Request.CreateResponse(HttpStatusCode.OK, instances);
        }

        /// <summary>
        /// Get Server listing
        /// </summary>
        /// <returns>list of Server</returns>
        [HttpGet]
        [Route("loadbalancedservers", Name = "GetLoadBalancerServers")]
        public HttpResponseMessage GetLoadBalancerServers([FromUri]ServersSearchDto searchDto)
        {
            serversTransaction.UserId = ConditionalApiUserId;
            // Like the general listing, this sets UserId first, then passes the search filter
            // along with a fixed true argument.
            var servers = serversTransaction.LoadBalancerServersList(searchDto, true);
            return Request.CreateResponse(HttpStatusCode.OK, servers);
        }

        #region GET
        [Route("{serverId:int:min(1)}", Name = "GetServerDetails")]
        [HttpGet]
        public HttpResponseMessage GetServerDetails(int serverId)
        {
            var server = serversTransaction.GetServerDetails(serverId);
            // A null result from the transaction becomes a 404 carrying the ServerByIdNotFound
            // message instead of an empty 200.
            if (server == null)
                return Request.CreateResponse(HttpStatusCode.NotFound, new StatusDto { Message = ResourceStatusCodes.ServerByIdNotFound });
            return Request.CreateResponse(HttpStatusCode.OK, server);
        }
        #endregion

        #region POST

        [HttpPost]
        [Route("")]
        [Audit("Servers", "AddServer", "", "input.SystemName")]
        [ValidateModel]
        public HttpResponseMessage AddServer(ServerDto input)
        {
            // The caller's id overwrites whatever ApiUserId the request body held, so the client
            // cannot choose the recorded user.
            input.ApiUserId = ApiUserId;
            var server = serversTransaction.AddUpdateServer(input);
            // On failure the body is still the transaction's result, so the client gets its
            // message along with the status it chose.
            return Request.CreateResponse(server.IsSuccess ? HttpStatusCode.OK : server.HttpStatus, server);
        }
        #endregion

        [HttpDelete]
        [Route("{serverId:int:min(1)}")]
        [Audit("Servers", "DeleteServer", "serverId", "")]
        public HttpResponseMessage DeleteServer(int serverId)
        {
            // The caller's id goes to the transaction with the server id; a failed delete answers
            // with the status the transaction set.
            var status = serversTransaction.DeleteServer(serverId, ApiUserId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : status.HttpStatus, status);
        }

        /// <summary>
        /// Two routes share this action: plain "stats" binds no route value, so serverId keeps its
        /// default of 0 and that 0 is what the report transaction receives.
        /// </summary>
        [HttpGet]
        [Route("stats")]
        [Route("{serverId:int:min(1)}/stats")]
        [ValidateModel]
        public HttpResponseMessage GetServerStats(int serverId = 0)
        {
            var stats = serverResourcesReportTransaction.GetServerResources(serverId);
            return Request.CreateResponse(HttpStatusCode.OK, stats);
        }

        [HttpPut]
        [Route("{serverId:int:min(1)}")]
        [ValidateModel]
        [Audit("Servers", "UpdateServer", "", "serverId")]
        public HttpResponseMessage UpdateServer(int serverId, ServerUpdateDto serverUpdate)
        {
            // The id from the route replaces any ServerId in the body, so the URL decides which
            // server is changed.
            serverUpdate.ServerId = serverId;
            // Credentials are updated first; only if that succeeds is the server info updated, so
            // a failed credential update returns its own status and leaves the info step unrun.
            var status = serversTransaction.UpdateServerCredentials(serverUpdate);
            if (status.IsSuccess)
                status = serversTransaction.UpdateServerInfo(serverUpdate);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : status.HttpStatus, status);
        }

        /// <summary>
        /// This route and those below use {serverId:int} without min(1), so 0 or negative ids reach
        /// the transaction unchecked.
        /// </summary>
        [HttpGet]
        [Route("{serverId:int}/dotnet-versions", Name = "GetDotNetFrameworkVersions)")]
        public HttpResponseMessage GetDotNetFrameworkVersions(int serverId)
        {
            var versions = serversTransaction.GetDotNetFrameworkVersions(serverId);
            return Request.CreateResponse(HttpStatusCode.OK, versions);
        }

        [Route("{serverId:int}/server-usage/processor", Name = "GetProcessorUsageSummary)")]
        [HttpGet]
        public HttpResponseMessage GetProcessorUsageSummary(int serverId)
        {
            // Whatever the transaction returns, null included, is sent back with 200; no not-found
            // check is made here.
            var summary = serversTransaction.GetProcessorUsageSummary(serverId);
            return Request.CreateResponse(HttpStatusCode.OK, summary);
        }


        [HttpGet]
        [Route("{serverId:int}/server-usage/ram", Name = "GetRamUsageSummary)")]
        public HttpResponseMessage GetUsageSummary(int serverId)
        {
            // The action is named GetUsageSummary, but it returns the RAM summary on the ram
            // route.
            var summary = serversTransaction.GetRamUsageSummary(serverId);
            return Request.CreateResponse(HttpStatusCode.OK, summary);
        }

        [HttpGet]
        [Route("{serverId:int}/server-summary", Name = "GetServerSummary)")]
        public HttpResponseMessage GetServerSummary(int serverId)
        {
            var summary = serversTransaction.GetServerSummary(serverId);
            return Request.CreateResponse(HttpStatusCode.OK, summary);
        }

        [HttpPut]
        [Route("{serverId:int}/restart", Name = "RestartServer)")]
        public HttpResponseMessage RestartServer(int serverId)
        {
            // A restart is sent as a PUT on the restart route, and the status mapping follows the
            // same success-or-HttpStatus rule as delete.
            var status = serversTransaction.RestartServer(serverId);
            return Request.CreateResponse(status.IsSuccess ? HttpStatusCode.OK : status.HttpStatus, status);
        }

        /// <summary>
        /// Runs a role setup script on the server; the answer carries the script's result code in Result.
        /// </summary>
        [HttpPost]
        [Route("{serverId:int:min(1)}/scripts", Name = "RunServerScript")]
        public HttpResponseMessage RunScript(int serverId, ServerScriptDto script)
        {
            // A missing or unreadable body binds to null and gets a bare 400 with no content.
            if (script == null)
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            // Once a body is present the answer is always 200, even when the script reports a
            // failing result code.
            return Request.CreateResponse(HttpStatusCode.OK, serversTransaction.RunScript(serverId, script));
        }
    }
}
