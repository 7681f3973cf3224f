/*
 * Serves the permission-category endpoints: a GET that returns all categories matching an optional
 * search, and a PUT that updates a user role's permissions. Both pass straight through to
 * IPermissionCategoryTransaction and answer 200 with whatever it returns, without inspecting any
 * status.
 */
#region snippet_basic_import

using Autofac;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("permission-category")]
    public class PermissionCategoryController : BaseController
    {
        #region snippet_permissioncategory_constructor
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IPermissionCategoryTransaction _permissionCategoryTransaction;

        public PermissionCategoryController(IPermissionCategoryTransaction permissionCategoryTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _permissionCategoryTransaction = permissionCategoryTransaction;
            _userPermTransaction = userPermTransaction;
        }

        #endregion snippet_permissioncategory_constructor

        #region snippet_permissioncategory_getpermissioncategory
        [HttpGet]
        [ValidateModel]
        [Route("")]
        public HttpResponseMessage GetAllPermisssionCategories([FromUri] PermissionCategorySearchDto searchDto)
        {
            // A missing search becomes an empty one before the transaction sees it.
            return Request.CreateResponse(HttpStatusCode.OK, _permissionCategoryTransaction.GetAllPermisssionCategories(searchDto ?? new PermissionCategorySearchDto()));
        }

        #endregion snippet_permissioncategory_getpermissioncategory

        #region snippet_permissioncategory_update
        /// <summary>
        /// With the bare route the id is absent from the path, so Web API looks for userRoleId in
        /// the query string.
        /// </summary>
        [Route("{userRoleId:int:min(1)}")]
        [Route("")]
        [HttpPut]
        [ValidateModel]
        [Audit("PermissionCategory", "UpdatePermissions", "userRoleId", "")]
        public HttpResponseMessage UpdatePermissions(int userRoleId, PermissionCategoryDto input)
        {
            // The role id from the request overwrites any in the body, and ApiUserId comes from
            // the base controller rather than from the client.
            input.UserRoleId = userRoleId;
            input.ApiUserId = ApiUserId;
            return Request.CreateResponse(HttpStatusCode.OK, _permissionCategoryTransaction.UpdatePermissions(input));
        }
        #endregion snippet_permissioncategory_update

    }
}
