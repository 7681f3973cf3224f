/*
 * Exposes HTTP endpoints that check the connection to a virtualization host's agent, list its
 * virtual switches and data stores, and return an inspect-disk result for an OS template. Each
 * action passes its input to the injected virtualization-server transaction and wraps whatever it
 * returns in an HTTP response. Only the connection check picks among several status codes; the
 * listing actions always answer 200 with the raw result.
 */
#region

using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using NLog;
using Newtonsoft.Json.Linq;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Rights validation is declared on the controller, so it applies to every action here,
    /// including the one with an absolute route.
    /// </summary>
    [RoutePrefix("virtualization-server")]
    [ValidateRights]
    public class VirtualizationServerController : BaseController
    {
        #region Private Fields

        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerInfoTransaction _serverInfoTransaction;
        private readonly IEndpointsTransaction _endpointTransaction;

        #endregion

        #region Constructor

        /// <summary>
        /// The first parameter, though named for a web server, is the one stored as the
        /// virtualization-server transaction.
        /// </summary>
        public VirtualizationServerController(
            IVirtualizationServerTransaction webServerTransaction
            , IServersTransaction serversTransaction
            , IServerInfoTransaction serverInfoTransaction
            , IEndpointsTransaction endpointTransaction) {

                _virtualizationServerTransaction = webServerTransaction;
                _serversTransaction = serversTransaction;
                _serverInfoTransaction = serverInfoTransaction;
                _endpointTransaction = endpointTransaction;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Model validation runs before the body, so a DTO that fails its validation rules never
        /// reaches the transaction; the call is audited as VirtualizationServer/CheckConnection.
        /// </summary>
        [ValidateModel]
        [Audit("VirtualizationServer", "CheckConnection")]
        [HttpPost]
        [Route("Connect")]
        public HttpResponseMessage CheckConnection(VirtualizationServerDto virtualizationServerDto) {
            try {
                var agentResponse = _virtualizationServerTransaction.CheckConnection(virtualizationServerDto);
                // A null answer is read as the agent being unreachable; an answer with a failed
                // status is a 500 carrying the agent's message.
                if (agentResponse != null)
                {
                    // For example, a response with IsSuccess false and Message "timeout" yields a
                    // 500 whose body is just that message.
                    return agentResponse.IsSuccess
                        ? Request.CreateResponse(HttpStatusCode.OK, agentResponse)
                        : Request.CreateResponse(HttpStatusCode.InternalServerError, new { agentResponse.Message });
                }

                LogManager.GetCurrentClassLogger().Warn("Control agent is down on Host: " + virtualizationServerDto.HostName +
                                                      " Error: " + agentResponse.Message);

                return Request.CreateResponse(HttpStatusCode.GatewayTimeout,
                    new { Message = "Zentrix Agent is down on " + virtualizationServerDto.HostName + " Error: " + agentResponse.Message});
            }
            catch (Exception ex) {
                // Any exception raised by the transaction call or by response building ends here
                // as a 500; concatenating ex embeds its full text, stack trace included.
                return Request.CreateResponse(HttpStatusCode.InternalServerError,
                    new { Message = "Zentrix Agent is down on " + virtualizationServerDto.HostName + " Error: " + ex });
            }
        }

       

        [Route("virtual-switches", Name = "ListVirtualSwitches")]
        [HttpGet]
        public HttpResponseMessage ListVirtualSwitches([FromUri]VirtualizationServerDto virtualizationServerDto) {

            var result = _virtualizationServerTransaction.ListVirtualSwitches(virtualizationServerDto);

            return Request.CreateResponse(HttpStatusCode.OK, result);

        }

        [Route("data-stores", Name = "ListDataStores")]
        [HttpGet]
        public HttpResponseMessage ListDataStores([FromUri]VirtualizationServerDto virtualizationServerDto)
        {
            var result = _virtualizationServerTransaction.ListDataStores(virtualizationServerDto);
            return Request.CreateResponse(HttpStatusCode.OK, result);

        }

        /// <summary>
        /// The leading tilde makes this route skip the class prefix; the int:min(1) constraint
        /// means ids of zero, negatives or non-numbers match no route.
        /// </summary>
        [Route("~/virtualization/os-templates/{osTemplateId:int:min(1)}/inpect-disk", Name = "GetInspectDisk")]
        [HttpGet]
        public HttpResponseMessage GetInspectDisk(int osTemplateId) {

            var restResult = _virtualizationServerTransaction.GetInspectDisk(osTemplateId);
            return Request.CreateResponse(HttpStatusCode.OK, restResult);
        }

        #endregion
    }
}
