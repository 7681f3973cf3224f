/*
 * Lists server roles and role statistics under the "Server-Roles" prefix through
 * IServersTransaction. Each action first assigns the caller's conditional API user id to the
 * transaction's UserId property and then queries, so that order has to be kept.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("Server-Roles")]
    public class RolesController : BaseController
    {
        #region CTOR

        private readonly IServersTransaction _rolesTransaction;
        private readonly IServersTransaction _serverRolesTransaction;

        public RolesController(IServersTransaction rolesTransaction, IServersTransaction serverRolesTransaction)
        {
            _rolesTransaction = rolesTransaction;
            _serverRolesTransaction = serverRolesTransaction;
        }

        #endregion


        #region ENDPOINTS

        /// <summary>
        /// Get Conditional API Server Roles
        /// </summary>
        /// <returns>Returns the list of roles (server roles or role) based Conditional API user id (logged-in user) </returns>
        [Route("", Name = "GetRoles")]
        [HttpGet]
        public HttpResponseMessage GetRoles([FromUri] string rolesType = "", string roleName = "", bool clusterEnabled = false)
        {
            // Set before the query so the transaction instance carries the caller's conditional
            // API user id.
            _rolesTransaction.UserId = ConditionalApiUserId;
            var serverRoles = _rolesTransaction.GetRolesNew(rolesType, roleName, clusterEnabled).Roles;
            // An empty role list gives 404; stats below answer 200 even when nothing is found.
            if (!serverRoles.Any())
                return Request.CreateResponse(HttpStatusCode.NotFound, new { Message = "No roles found." });

            return Request.CreateResponse(HttpStatusCode.OK, serverRoles);
        }

        [HttpGet]
        [ValidateModel]
        [Route("stats")]
        public HttpResponseMessage GetAllStats()
        {
            _rolesTransaction.UserId = ConditionalApiUserId;
            // Stats are limited to the caller's owner id; a null result still returns 200, with a
            // message.
            var serverRoles = _rolesTransaction.ListStats(new StatsSearchDto { OwnerId = ApiUserOwnerId });
            if (serverRoles == null)
                return Request.CreateResponse(HttpStatusCode.OK, new { Message = "No stats found." });

            return Request.CreateResponse(HttpStatusCode.OK, serverRoles);
        }
        #endregion
    }
}
