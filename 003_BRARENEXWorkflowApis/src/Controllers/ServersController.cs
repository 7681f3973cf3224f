using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Applied at class level, so the rights check runs before every action in this controller,
    /// including the usage and restart routes.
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
        /// <summary>
        /// Autofac supplies these by type, so the differing parameter names do not matter for
        /// resolution.
        /// </summary>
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

        /// <summary>
        /// The search filters bind from the query string, not the body.
        /// </summary>
        [Route("", Name = "GetAllServers")]
        [HttpGet]
        public HttpResponseMessage GetAllServers([FromUri]ServersSearchDto searchDto)
        {
            return null;
        }

        [HttpGet]
        [Route("down", Name = "GetAllDownServers")]
        public HttpResponseMessage GetAllDownServers()
        {
            return null;
        }


        /// <summary>
        /// serverRoleId allows 0 (min(0)), while the server id routes start at 1.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(0)}/Instance/{providerName}", Name = "GetAllDatabaseServersInstance")]
        public HttpResponseMessage GetAllDatabaseServersInstance(int serverRoleId, string providerName)
        {
            return null;
        }

        /// <summary>
        /// Get Server listing
        /// </summary>
        /// <returns>list of Server</returns>
        [HttpGet]
        [Route("loadbalancedservers", Name = "GetLoadBalancerServers")]
        public HttpResponseMessage GetLoadBalancerServers([FromUri]ServersSearchDto searchDto)
        {
            return null;
        }

        #region GET
        [Route("{serverId:int:min(1)}", Name = "GetServerDetails")]
        [HttpGet]
        public HttpResponseMessage GetServerDetails(int serverId)
        {
            return null;
        }
        #endregion

        #region POST

        /// <summary>
        /// The audit entry takes the SystemName from the posted body. ValidateModel rejects an
        /// invalid ServerDto before the action runs.
        /// </summary>
        [HttpPost]
        [Route("")]
        [Audit("Servers", "AddServer", "", "input.SystemName")]
        [ValidateModel]
        public HttpResponseMessage AddServer(ServerDto input)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// This audit entry passes "serverId" in the third argument, while UpdateServer passes it
        /// in the fourth. Keep each order as it stands when editing either one.
        /// </summary>
        [HttpDelete]
        [Route("{serverId:int:min(1)}")]
        [Audit("Servers", "DeleteServer", "serverId", "")]
        public HttpResponseMessage DeleteServer(int serverId)
        {
            return null;
        }

        /// <summary>
        /// Both routes reach this action. "stats" carries no id, so serverId keeps its default of
        /// 0. The "{serverId}/stats" form requires at least 1, so 0 here only ever means no server
        /// was named.
        /// </summary>
        [HttpGet]
        [Route("stats")]
        [Route("{serverId:int:min(1)}/stats")]
        [ValidateModel]
        public HttpResponseMessage GetServerStats(int serverId = 0)
        {
            return null;
        }

        /// <summary>
        /// ValidateModel covers the ServerUpdateDto body; the id comes from the route.
        /// </summary>
        [HttpPut]
        [Route("{serverId:int:min(1)}")]
        [ValidateModel]
        [Audit("Servers", "UpdateServer", "", "serverId")]
        public HttpResponseMessage UpdateServer(int serverId, ServerUpdateDto serverUpdate)
        {
            return null;
        }

        /// <summary>
        /// Unlike the routes with min(1), this constraint is only int, so 0 and negative ids still
        /// match and reach the action.
        /// </summary>
        [HttpGet]
        [Route("{serverId:int}/dotnet-versions", Name = "GetDotNetFrameworkVersions)")]
        public HttpResponseMessage GetDotNetFrameworkVersions(int serverId)
        {
            return null;
        }

        [Route("{serverId:int}/server-usage/processor", Name = "GetProcessorUsageSummary)")]
        [HttpGet]
        public HttpResponseMessage GetProcessorUsageSummary(int serverId)
        {
            return null;
        }


        [HttpGet]
        [Route("{serverId:int}/server-usage/ram", Name = "GetRamUsageSummary)")]
        public HttpResponseMessage GetUsageSummary(int serverId)
        {
            return null;
        }

        [HttpGet]
        [Route("{serverId:int}/server-summary", Name = "GetServerSummary)")]
        public HttpResponseMessage GetServerSummary(int serverId)
        {
            return null;
        }

        /// <summary>
        /// Restart is mapped to PUT, not POST, so callers must send PUT.
        /// </summary>
        [HttpPut]
        [Route("{serverId:int}/restart", Name = "RestartServer)")]
        public HttpResponseMessage RestartServer(int serverId)
        {
            return null;
        }
    }
}
