/*
 * Returns user roles for the calling API user, passing ApiUserId from the base controller and an
 * optional flag to the user-role transaction and answering 200 with its result.
 */
using AutoMapper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("user-roles")]
    public class UserRolesController : BaseController
    {
        private readonly IUserRoleTransaction _userRoleTransaction;

        public UserRolesController(IUserRoleTransaction userRoleTransaction)
        {
            _userRoleTransaction = userRoleTransaction;
        }

        /// <summary>
        /// With no extra segment the flag keeps its default empty string; otherwise the segment is
        /// passed through unchanged.
        /// </summary>
        [Route("{flag}")]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllUserRoles(string flag = "")
        {
            return Request.CreateResponse(HttpStatusCode.OK, _userRoleTransaction.GetAllUserRoles(ApiUserId, flag));
        }
    }
}
