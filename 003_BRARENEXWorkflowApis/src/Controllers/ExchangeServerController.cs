/*
 * Exposes HTTP endpoints that query an Exchange environment and return the results as JSON. The
 * POST endpoints take connection settings in the request body. The GET endpoints take a server
 * role id from the route. Every endpoint hands the work to the injected Exchange or servers
 * transaction and wraps the result with HttpResponses.Ok. Connection failures and
 * command-invocation failures become 401 responses, except in the server-settings endpoint, which
 * turns invocation failures into 403. Any other exception is logged to the file logger and turned
 * into a generic error response.
 */
namespace BRARENEX.Workflow.Apis.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;

    using AutoMapper;

    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers.Extensions;
    using BRARENEX.Common.Logging;
    using BRARENEX.Workflow.Apis.Attributes.Filters;
    using BRARENEX.Workflow.Apis.Exceptions;
    using BRARENEX.Workflow.Apis.Helpers;
    using BRARENEX.Workflow.Apis.Models.ExchangeServer;
    using BRARENEX.Workflow.Apis.Models.Servers;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;


    /// <summary>
    /// All routes sit under "exchange-server", and ValidateRights applies to every action in the
    /// class.
    /// </summary>
    [RoutePrefix("exchange-server")]
    [ValidateRights]
    public class ExchangeServerController : BaseController
    {
        /// <summary>
        /// Runs the connectivity checks and the server and domain-controller lookups against
        /// Exchange.
        /// </summary>
        private readonly IExchangeServerTransaction _exchangeServerTransaction;
        /// <summary>
        /// Used only by the server-settings endpoint, to read stored settings for a role.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;

        public ExchangeServerController(IExchangeServerTransaction exchangeServerTransaction, IServersTransaction serversTransaction)
        {
            this._exchangeServerTransaction = exchangeServerTransaction;
            this._serversTransaction = serversTransaction;
        }

        [HttpPost]
        [Route("connect", Name = "CheckExchangeServerConnectivity")]
        public HttpResponseMessage CheckConnection(ExchangeSettingsDto exchangeSettings)
        {
            try
            {
                // Any role id the client sent is overwritten with NotDefined, so the check always
                // runs with settings that have no role attached.
                exchangeSettings.ServerRoleId = (int)ServerRoles.NotDefined;

                var exchangeConnectResult = this._exchangeServerTransaction.CheckExchangeServerConnectivity(exchangeSettings);

                return HttpResponses.Ok(exchangeConnectResult);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                // A failed connection is reported as 401, because in this API it is treated as a
                // credentials problem rather than a server fault.
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                // Exceptions other than the two Exchange types are logged under the
                // "CheckConnection" caller name before the generic error response is built.
                const string message = "Error while checking exchange connection";
                FileLogger.Log(Caller.Exchange("CheckConnection"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [HttpPost]
        [Route("domaincontrollers", Name = "GetExchangeDomainControllers")]
        public HttpResponseMessage GetExchangeDomainControllers(ExchangeSettingsDto exchangeSettings)
        {
            try
            {
                // This has the same NotDefined override as the connectivity check, so the domain
                // controller lookup ignores any role id in the body.
                exchangeSettings.ServerRoleId = (int)ServerRoles.NotDefined;

                var cmdletOutput = this._exchangeServerTransaction.GetExchangeDomainControllers(exchangeSettings);

                return HttpResponses.Ok(cmdletOutput);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                // Connection and invocation failures share the 401 mapping, so a client cannot
                // tell them apart by status code alone.
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange domain controllers";
                FileLogger.Log(Caller.Exchange("GetExchangeDomainControllers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [HttpPost]
        [Route("servers", Name = "GetExchangeServers")]
        public HttpResponseMessage GetExchangeServers(ExchangeSettingsDto exchangeSettings)
        {
            try
            {
                // The role id is reset here too; role-based lookup is handled by the GET overload
                // further down.
                exchangeSettings.ServerRoleId = (int)ServerRoles.NotDefined;

                var cmdletOutput = this._exchangeServerTransaction.GetExchangeServers(exchangeSettings);

                return HttpResponses.Ok(cmdletOutput);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange servers";
                FileLogger.Log(Caller.Exchange("GetExchangeServers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("public-folder-servers", Name = "GetExchangePublicFolderServers")]
        [HttpPost]
        public HttpResponseMessage GetExchangePublicFolderServers(ExchangeSettingsDto exchangeSettings)
        {
            try
            {
                // The public folder server lookup gets the same role reset as the other POST
                // endpoints.
                exchangeSettings.ServerRoleId = (int)ServerRoles.NotDefined;

                var cmdletOutput = this._exchangeServerTransaction.GetExchangePublicFolderServers(exchangeSettings);

                return HttpResponses.Ok(cmdletOutput);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange servers";
                FileLogger.Log(Caller.Exchange("GetExchangePublicFolderServers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        /// <summary>
        /// The int:min(1) route constraint means a role id of zero or less does not match this
        /// route at all, so the action is never reached.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/servers")]
        public HttpResponseMessage GetExchangeServersEx(int serverRoleId)
        {
            try
            {
                // This calls the role-id overload of GetExchangeServers instead of passing
                // connection settings.
                var cmdletOutput = this._exchangeServerTransaction.GetExchangeServers(serverRoleId);

                return HttpResponses.Ok(cmdletOutput);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange servers";
                FileLogger.Log(Caller.Exchange("GetExchangeServersEx"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/mbx-servers")]
        public HttpResponseMessage GetExchangeMbxServers(int serverRoleId)
        {
            try
            {
                // The mailbox server lookup is keyed only by the role id from the route.
                var mbxServers = this._exchangeServerTransaction.GetExchangeMbxServers(serverRoleId);

                return HttpResponses.Ok(mbxServers);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange mailbox servers";
                FileLogger.Log(Caller.Exchange("GetExchangeMbxServers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("{serverRoleId:int:min(1)}/cas-servers")]
        [HttpGet]
        public HttpResponseMessage GetExchangeCasServers(int serverRoleId)
        {
            try
            {
                // The client access server lookup follows the same role-keyed pattern as the
                // mailbox server lookup.
                var casServers = this._exchangeServerTransaction.GetExchangeCasServers(serverRoleId);

                return HttpResponses.Ok(casServers);
            }
            catch (ExchangeConnectionFailedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Unauthorized);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange client access servers";
                FileLogger.Log(Caller.Exchange("GetExchangeCasServers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("{serverRoleId:int:min(1)}/server-settings")]
        [HttpGet]
        public HttpResponseMessage GetServerMailboxDatabaseSetting(int serverRoleId)
        {
            try
            {
                // Access requires at least one entitlement on the active user whose ModuleCode is
                // the ExchangeIntegrity module; the module check comes before any data is read.
                var areEntitled = this.ActiveUser.Entitlements.Any(p => p.ModuleCode == Includes.Modules.ExchangeIntegrity);

                if (!areEntitled)
                {
                    // An unentitled user gets a refusal that carries their id and a licensing
                    // message, and the settings are never queried.
                    return Unauthorized(this.ActiveUser.Id, "Unauthorized: We are unable to retrieve Exchange configuration information. You are unauthorized to use this module. Please contact your license provider.");
                }


                // The lookup is scoped to both the role id and the id of the calling API user.
                var setting = this._serversTransaction.GetServerSettingListEx(serverRoleId, this.ApiUserModel.Id);

                if (setting == null)
                {
                    // A null result becomes 404 with an empty message. An empty collection is not
                    // null, so it still returns 200 with an empty list.
                    return HttpResponses.NotFound(string.Empty);
                }

                // AutoMapper converts the stored settings to ServerSettingDto objects before they
                // are serialized.
                return HttpResponses.Ok(Mapper.Map<IEnumerable<ServerSettingDto>>(setting), true);
            }
            catch (ExchangeInvokeCommandException ex)
            {
                // In this endpoint an invocation failure maps to 403, not the 401 used by the
                // other actions.
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (Exception ex)
            {
                const string message = "Error while getting exchange server setting";
                FileLogger.Log(Caller.Exchange("GetServerMailboxDatabaseSetting"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }
    }
}
