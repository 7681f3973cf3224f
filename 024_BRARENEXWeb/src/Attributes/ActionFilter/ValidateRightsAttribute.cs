using System;
using System.Net;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Attributes.ActionFilter
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ValidateRightsAttribute : ActionFilterAttribute
    {
        private readonly string _menuItem;
        private readonly PermissionActions _permissionActions;

        public ValidateRightsAttribute(string permission, PermissionActions action = PermissionActions.Logout)
        {
            _menuItem = permission;
            _permissionActions = action;
        }

        /// <summary>
        /// Asks the back end whether the signed-in user's role permits the permission; when it does
        /// not, Logout signs the user out and Alert answers the request with the refusal instead.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (new PermissionsServiceClient().CheckPermissions(_menuItem))
            {
                return;
            }

            filterContext.Result = _permissionActions == PermissionActions.Logout
                ? (ActionResult)new RedirectToRouteResult(new RouteValueDictionary { { "controller", "Auth" }, { "action", "Logout" } })
                : new HttpStatusCodeResult(HttpStatusCode.Forbidden, "Permission denied.");
        }
    }
}
