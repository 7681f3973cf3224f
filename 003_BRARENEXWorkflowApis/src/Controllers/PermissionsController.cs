using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// provide all the permissions controller functionality. 
    /// </summary>
    [RoutePrefix("permissions")]
    public class PermissionsController : BaseController
    {
        #region Private Variables 

        /// <summary>
        /// This is set once from the constructor and is the only dependency this controller holds.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;

        #endregion
        #region Get Permissions
        /// <summary>
        /// Check is user have give right or not, Check is user enabled or not
        /// </summary>
        [HttpGet]
        [Route("{permissions}")]
        public HttpResponseMessage CheckPermissions(string permissions)
        {
            // The whole rights string comes from a single route segment, the permissions separated
            // by commas. Without ValidateRights on this controller, the class applies no rights
            // filter of its own.
            var panelPermissions = new PanelPermissionsDto
            {
                UserId = ApiUserId,
                Permissions = permissions.Split(',').Select(p => new PanelPermissionDto { PermissionName = p.Trim() }).ToList()
            };
            return Request.CreateResponse(HttpStatusCode.OK, _userPermTransaction.ValidateUserRolePermissions(panelPermissions));
        }

        #endregion

        #region Constructor

        /// <summary>
        /// constract the class with an transaction.
        /// </summary>
        public PermissionsController(IUserPermissionsTransaction userPermTransaction) : base()
        {
            // The explicit base() call invokes BaseController's parameterless constructor, the
            // same one an omitted call would invoke.
            _userPermTransaction = userPermTransaction;
        }
        #endregion
    }
}
