using System;
using System.Web.Mvc;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;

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

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {

        }
    }
}
