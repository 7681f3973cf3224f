/*
 * Exposes HTTP endpoints that report on a server and its operating-system services, and that
 * start, stop, pause, continue, restart or change the start mode of a named service. Each endpoint
 * hands the work to an IServerInfoTransaction. Every service action takes its service name from
 * the request body and an optional server address from the route, and turns a null address into an
 * empty string. It then maps the transaction's IsSuccess flag to 200, or to 500 with the
 * transaction's message. In the guarded actions, exceptions go to the transaction's LogException
 * and are answered with a bare 500, while the system-info endpoint sits outside the route prefix
 * and carries AllowAnonymous.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// All routes below are relative to "server-info" unless they start with "~/", and the
    /// ValidateRights filter is declared once for every action in the class.
    /// </summary>
    [RoutePrefix("server-info")]
    [ValidateRights]
    public class ServerInfoController : BaseController
    {
        #region Properties

        /// <summary>
        /// Does the real work of every action: the controller only turns its results into HTTP
        /// responses and hands it any exception to log.
        /// </summary>
        private readonly IServerInfoTransaction _serverInfoTransaction;
        private readonly IServersTransaction _serversTransaction;

        #endregion

        #region Constructors

        /// <summary>
        /// Both transactions are stored exactly as passed, with no null checks, and the controller
        /// keeps no other state.
        /// </summary>
        public ServerInfoController(IServerInfoTransaction serverInfoTransaction, IServersTransaction serversTransaction)
        {
            _serverInfoTransaction = serverInfoTransaction;
            _serversTransaction = serversTransaction;
        }

        #endregion

        #region Server Info

        /// <summary>
        /// The empty template maps this action to the prefix itself, so a GET on server-info lands
        /// here, and FromUri binds the fields of ServerInfoDto from the query string rather than
        /// the body.
        /// </summary>
        [Route("", Name = "GetServerInfo")]
        [HttpGet]
        public HttpResponseMessage GetServerInfo([FromUri]ServerInfoDto serverInfo)
        {
            // Any exception thrown while building the response is caught below, not only one
            // thrown by the transaction.
            try
            {
                // What the agent at the address given (with the credentials given) tells of the server.
                return Request.CreateResponse(HttpStatusCode.OK, _serverInfoTransaction.GetServerInfo(serverInfo));
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so control falls to the final return and
                // the client sees a 500 with no body and no hint of the cause.
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// The "~/" prefix bypasses the class's RoutePrefix, so this action is served at
        /// system-info, not server-info/system-info.
        /// </summary>
        [AllowAnonymous]
        [Route("~/system-info", Name = "GetSystemInformation")]
        [HttpGet]
        public HttpResponseMessage GetSystemInformation()
        {
            // Unlike the other actions, there is no try/catch here, so an exception from the
            // transaction skips LogException and is left to the framework's own error handling.
            return Request.CreateResponse(HttpStatusCode.OK, _serverInfoTransaction.GetSystemInformation());
        }

        /// <summary>
        /// Two routes make the address optional: a request to server-info/system-services binds no
        /// segment, so serverIp keeps its default empty string, while
        /// server-info/{serverIp}/system-services passes that segment through unchanged.
        /// </summary>
        [Route("system-services")]
        [Route("{serverIp}/system-services")]
        [HttpGet]
        public HttpResponseMessage GetAllSystemServices(string serverIp = "")
        {
            try
            {

                // Unlike the PUT actions, this one passes serverIp on without first replacing null
                // with an empty string.
                var output = _serverInfoTransaction.GetAllsystemServices(serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, output.SystemServices);
                }

                // On failure the client still gets whatever output.SystemServices holds, which may
                // be partial or empty, with status 500.
                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.SystemServices);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            // Reached only after LogException has run, so none of the service list is sent on this
            // path, because output is scoped to the try block.
            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Each PUT action below follows the same shape: two routes make the server address
        /// optional, ValidateModel is applied to the body, and Audit attributes name ServerInfo and
        /// the action.
        /// </summary>
        [Audit("ServerInfo", "StartSystemService", "", "input.VariableName")]
        [Audit("ServerInfo", "StartSystemService", "", "input.VariableName")]
        [Route("system-services/start")]
        [Route("{serverIp}/system-services/start")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage StartSystemService(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            // If serviceInfo arrives null, reading ServiceName throws inside this try, so the
            // request ends as a logged 500 rather than an unhandled error.
            try
            {
                // A null serverIp becomes empty, so the address is never null when it reaches the
                // transaction. Empty means the local server.
                serverIp = serverIp ?? string.Empty;

                // Only the service name comes from the body, while the target machine always comes
                // from the route.
                // Success returns 200 with no body.
                var output = _serverInfoTransaction.StartSystemServices(serviceInfo.ServiceName, serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                // A failed result keeps its cause, because the transaction's Message becomes the
                // body of the 500, while the exception path below sends no body.
                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Audit("ServerInfo", "StopSystemService", "", "input.VariableName")]
        [Audit("ServerInfo", "StopSystemService", "", "input.VariableName")]
        [Route("system-services/stop")]
        [Route("{serverIp}/system-services/stop")]
        public HttpResponseMessage StopSystemService(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                // Same flow as StartSystemService; only the transaction method differs.
                var output = _serverInfoTransaction.StopSystemServices(serviceInfo.ServiceName, serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Pause, continue and restart mirror StartSystemService line for line, with only the
        /// transaction call changing, so any change to the error handling must be repeated in each
        /// copy.
        /// </summary>
        [HttpPut]
        [ValidateModel]
        [Route("system-services/pause")]
        [Route("{serverIp}/system-services/pause")]
        [Audit("ServerInfo", "PauseSystemService", "", "input.VariableName")]
        [Audit("ServerInfo", "PauseSystemService", "", "input.VariableName")]
        public HttpResponseMessage PauseSystemService(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                var output = _serverInfoTransaction.PauseSystemServices(serviceInfo.ServiceName, serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Route("system-services/continue")]
        [Route("{serverIp}/system-services/continue")]
        [Audit("ServerInfo", "ContinueSystemService", "", "input.VariableName")]
        [Audit("ServerInfo", "ContinueSystemService", "", "input.VariableName")]
        public HttpResponseMessage ContinueSystemService(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                var output = _serverInfoTransaction.ContinueSystemServices(serviceInfo.ServiceName, serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Route("system-services/restart")]
        [Route("{serverIp}/system-services/restart")]
        [Audit("ServerInfo", "RestartSystemService", "", "input.VariableName")]
        [Audit("ServerInfo", "RestartSystemService", "", "input.VariableName")]
        public HttpResponseMessage RestartSystemService(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                var output = _serverInfoTransaction.RestartSystemServices(serviceInfo.ServiceName, serverIp);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Route("system-services/manual")]
        [Route("{serverIp}/system-services/manual")]
        [Audit("ServerInfo", "SetServiceStatusManual", "", "input.VariableName")]
        [Audit("ServerInfo", "SetServiceStatusManual", "", "input.VariableName")]
        public HttpResponseMessage SetServiceStatusManual(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                // SetServiceStatus receives the new start mode as a bare integer: this route
                // passes 3, automatic passes 2 and disable passes 4. What each value means is
                // decided by the transaction, so these three literals must stay paired with their
                // routes.
                var output = _serverInfoTransaction.SetServiceStatus(serviceInfo.ServiceName, serverIp, 3);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Route("system-services/automatic")]
        [Route("{serverIp}/system-services/automatic")]
        [Audit("ServerInfo", "SetServiceStatusAutomatic", "", "input.VariableName")]
        [Audit("ServerInfo", "SetServiceStatusAutomatic", "", "input.VariableName")]
        public HttpResponseMessage SetServiceStatusAutomatic(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                // Identical to SetServiceStatusManual except for the integer passed to
                // SetServiceStatus.
                var output = _serverInfoTransaction.SetServiceStatus(serviceInfo.ServiceName, serverIp, 2);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        [HttpPut]
        [ValidateModel]
        [Route("system-services/disable")]
        [Route("{serverIp}/system-services/disable")]
        [Audit("ServerInfo", "SetServiceStatusDisable", "", "input.VariableName")]
        [Audit("ServerInfo", "SetServiceStatusDisable", "", "input.VariableName")]
        public HttpResponseMessage SetServiceStatusDisable(UpdateSystemServiceDto serviceInfo, string serverIp = "")
        {
            try
            {
                serverIp = serverIp ?? string.Empty;
                // As in the other actions, success returns 200 with no body, so a client that
                // needs the resulting state must ask for it separately, for example through the
                // system-services list.
                var output = _serverInfoTransaction.SetServiceStatus(serviceInfo.ServiceName, serverIp, 4);

                if (output.IsSuccess)
                {
                    return Request.CreateResponse(HttpStatusCode.OK);
                }

                return Request.CreateResponse(HttpStatusCode.InternalServerError, output.Message);
            }
            catch (Exception ex)
            {
                _serverInfoTransaction.LogException(ex);
            }

            // Reached only after an exception has been logged, since every success or failure
            // result returns earlier inside the try.
            return Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        #endregion
    }
}
