using Autofac.Integration.WebApi;
using BRARENEX.Workflow.Apis.Environment;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class ValidateRightsAttribute : ActionFilterAttribute, IAutofacActionFilter
    {
        #region ==========Variables==========
        private IUserPermissionsTransaction _UserPermissions;
        public IUserPermissionsTransaction UserPermissions { get => _UserPermissions; set => _UserPermissions = value; }

        /// <summary>
        /// The menu item (resource type) whose rights are checked; the controller's name when none is given.
        /// </summary>
        private readonly string _menuItemName;

        public ValidateRightsAttribute()
        {
        }

        public ValidateRightsAttribute(string menuItemName)
        {
            _menuItemName = menuItemName;
        }
        #endregion ======variables=========

        #region ==========Functions==========
        /// <summary>
        /// Refuses the action (403 with the permission-denied status) when the signed-in caller's role does not permit
        /// the request's method on the menu item. Callers that are not signed in are left to AuthenticateAttribute.
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var userId = new GeneralHelper().GetUserId(actionContext);
            if (userId == 0)
            {
                return;
            }

            var menuItemName = _menuItemName ?? actionContext.ControllerContext.ControllerDescriptor.ControllerName;
            if (!UserPermissions.ValidateUserRolePermissions(userId, menuItemName, actionContext.Request.Method))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden, RestStatusCodes.Error.PermissioneDeny);
            }
        }
        #endregion =========Functions=====
    }
}
