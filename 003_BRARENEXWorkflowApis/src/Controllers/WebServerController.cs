using System;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Servers;
using Newtonsoft.Json;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Webserver Controller
    /// </summary>
    [ValidateRights]
    [RoutePrefix("web-server")]
    public class WebServerController : BaseController
    {
        private readonly IWebServerTransaction _webServerTransaction;
        private readonly IServersTransaction _serversTransaction;

        /// <summary>
        /// Initializing Webserver Controller
        /// </summary>
        /// <param name="webServerTransaction">webServerTransaction</param>
        /// <param name="serversTransaction">serversTransaction</param>
        public WebServerController(IWebServerTransaction webServerTransaction, IServersTransaction serversTransaction)
        {
            _webServerTransaction = webServerTransaction;
            _serversTransaction = serversTransaction;
        }

        /// <summary>
        /// Get All Websites
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns></returns>
        [Route("{serverId:int:min(1)}/websites", Name = "GetAllWebsites")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetAllWebsites(int serverId)
        {
            // The route constraint min(1) already rejects ids below 1 before this runs, so this
            // check only matters if the method is reached some other way; it returns 400 before
            // any lookup.
            if (serverId <= 0)
                return Request.CreateResponse(System.Net.HttpStatusCode.BadRequest);

            try
            {
                var server = _serversTransaction.GetServerDetails(serverId);
                // ValidateServerObject returns a response when the server fails its checks, and
                // that response is sent as is; null means the server may be used and the website
                // lookup goes ahead.
                var invalidServer = ValidateServerObject(server);
                if (invalidServer != null)
                    return invalidServer;

                // The websites are looked up by serverId, not taken from the server object, so
                // this runs only after the server has passed validation.
                var assignedWebsites = _webServerTransaction.GetAllWebsites(serverId);
                return Request.CreateResponse(System.Net.HttpStatusCode.OK, assignedWebsites);
            }
            catch (Exception ex)
            {
                // The failure is logged; the caller gets only a bare 500 with no details.
                LogHelper.LogError(ex);
                return Request.CreateResponse(System.Net.HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Get Server Garvaren
        /// </summary>
        /// <param name="serverIpDto"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("GarvaRen", Name = "GetServerGarvaren")]
        public System.Net.Http.HttpResponseMessage GetServerGarvaren([FromUri] ServerIpDto serverIpDto)
        {
            // This action has no try/catch, unlike the id-based ones, so a failure here is not
            // logged by this controller and is left to the Web API pipeline.
            var ipAddresses = _webServerTransaction.GetServerGarvarenList(serverIpDto);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, ipAddresses);
        }

        /// <summary>
        /// Get Server Websites
        /// </summary>
        /// <param name="serverWebsiteDto"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("websites", Name = "GetServerWebsites")]
        public System.Net.Http.HttpResponseMessage GetServerWebsites([FromUri] ServerWebsiteDto serverWebsiteDto)
        {
            // The query-string values are bound into ServerWebsiteDto by [FromUri] and passed
            // through unchanged.
            var websites = _webServerTransaction.GetServerWebsites(serverWebsiteDto);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, websites);
        }

        /// <summary>
        /// Get Domain Controllers
        /// </summary>
        /// <param name="serverWebsiteDto"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("domain-controllers", Name = "GetDomainControllers")]
        public System.Net.Http.HttpResponseMessage GetDomainControllers([FromUri] DomainControllerDto serverWebsiteDto)
        {
            // The result of the domain controller lookup is returned with 200 whatever it
            // contains, including an empty list.
            var websites = _webServerTransaction.GetDomainControllers(serverWebsiteDto);
            return Request.CreateResponse(System.Net.HttpStatusCode.OK, websites);
        }

        /// <summary>
        /// Get All Namebased Garvaren for Server
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/namebased-garvaren", Name = "GetNamebasedGarvaren")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetNamebasedGarvaren(int serverRoleId)
        {
            // As with serverId, min(1) on the route already keeps non-positive role ids from
            // reaching this point.
            if (serverRoleId <= 0)
                return Request.CreateResponse(System.Net.HttpStatusCode.BadRequest);

            try
            {
                var result = _webServerTransaction.GetNamebasedGarvaren(serverRoleId);
                return Request.CreateResponse(System.Net.HttpStatusCode.OK, result);
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the response body stays empty.
                LogHelper.LogError(ex);
                return Request.CreateResponse(System.Net.HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Get All Free Garvaren for Server
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/freeips", Name = "GetFreeGarvaren")]
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetFreeGarvaren(int serverRoleId)
        {
            if (serverRoleId <= 0)
                return Request.CreateResponse(System.Net.HttpStatusCode.BadRequest);

            try
            {
                // Free GarvaRen are found by server role alone, with no check that the role exists
                // first, unlike the server check in GetAllWebsites.
                var result = _webServerTransaction.GetFreeGarvaren(serverRoleId);
                return Request.CreateResponse(System.Net.HttpStatusCode.OK, result);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
                return Request.CreateResponse(System.Net.HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// The answer for a server that can't be used: 404 when there is none; null when it may be.
        /// </summary>
        private HttpResponseMessage ValidateServerObject(ServerDto server)
        {
            return server == null ? Request.CreateResponse(System.Net.HttpStatusCode.NotFound) : null;
        }
    }
}
