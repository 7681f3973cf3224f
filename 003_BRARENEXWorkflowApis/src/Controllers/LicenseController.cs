/*
 * HTTP endpoints under license set, activate, deactivate, upgrade, read and check the licence key
 * of a server. Every action but the check first resolves the server through Server, which ends the
 * request with 404 when the server is missing. The licence transaction is therefore reached only
 * for an existing server, and it receives that server's Guid and IP rather than the numeric id.
 * Changing calls are wrapped in lambdas handed to PerformOperation, and the reads return through
 * OkResponse.
 */
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("license")]
    [ValidateRights]
    public class LicenseController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly ILicenseTransaction _licenseTransaction;
        private readonly IServersTransaction _iServersTransaction;

        public LicenseController(ILicenseTransaction licenseTransaction, IUserPermissionsTransaction userPermTransaction, IServersTransaction iServersTransaction)
        {
            _licenseTransaction = licenseTransaction;
            _userPermTransaction = userPermTransaction;
            _iServersTransaction = iServersTransaction;
        }

        [Audit("License", "SetLicenseKey", "", "serverId")]
        [Route("")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SetLicenseKey(LicenseDto input)
        {
            // a key set with Activate is activated at once
            Server(input.ServerId);
            // The Server call above is made only for its 404 check, and its result is dropped. The
            // key is set or activated only inside the lambda handed to PerformOperation.
            return PerformOperation(() => input.Activate ? _licenseTransaction.ActivateLicenseKey(input) : _licenseTransaction.SetLicenseKey(input));
        }

        [Audit("License", "DeActivateLicenseKey", "serverId", "")]
        [Route("{serverId:int:min(1)}/deactivate")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage DeActivateLicenseKey(int serverId)
        {
            var server = Server(serverId);
            // Deactivation is addressed by the server's Guid and IP, not by the route id.
            return PerformOperation(() => _licenseTransaction.DeActivateLicenseKey(server.Guid, server.ServerIp));
        }

        [Route("{serverId:int:min(1)}", Name = "GetLicenseDetail")]
        [HttpGet]
        public HttpResponseMessage GetLicenseDetail(int serverId)
        {
            var server = Server(serverId);
            // The detail is looked up by Guid, so ServerId is copied from the route onto the
            // result before it is returned.
            var license = _licenseTransaction.GetLicenseDetail(server.Guid);
            license.ServerId = serverId;
            return OkResponse(license);
        }

        [Audit("License", "UpgradeLicense", "serverId", "")]
        [ValidateModel]
        [HttpPut]
        [Route("{serverId:int:min(1)}/upgrade")]
        public HttpResponseMessage UpgradeLicense(int serverId)
        {
            var server = Server(serverId);
            // The argument order here is IP then Guid, the reverse of the DeActivateLicenseKey
            // call.
            return PerformOperation(() => _licenseTransaction.UpgradeLicense(server.ServerIp, server.Guid));
        }

        /// <summary>
        /// Whether the licence holds the resource (ResourceName) of the licensed role or feature
        /// (RoleName): the licence service's answer.
        /// </summary>
        [Route("check")]
        [HttpPost]
        public HttpResponseMessage CheckLicense(CheckLicenseDto input)
        {
            // No server lookup happens here: the body goes to the licence transaction as posted,
            // and its answer is returned.
            return OkResponse(_licenseTransaction.CheckServerLisenceStatus(input));
        }

        /// <summary>
        /// The server the licence is for; a server that does not exist is answered 404.
        /// </summary>
        private Models.Servers.ServerDto Server(int serverId)
        {
            var server = _iServersTransaction.GetServerDetails(serverId, true);
            if (server == null)
            {
                // Throwing HttpResponseException stops the action and sends this 404 with the
                // ServerByIdNotFound resource text. Callers can therefore use the returned server
                // without a null check.
                throw new HttpResponseException(Request.CreateResponse(System.Net.HttpStatusCode.NotFound, Resources.ResourceStatusCodes.ServerByIdNotFound));
            }
            return server;
        }
    }
}
