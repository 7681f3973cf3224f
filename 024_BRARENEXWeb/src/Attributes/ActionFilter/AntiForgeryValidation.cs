/*
 * Declares a method-level authorization filter that logs and returns on a null context and returns
 * early for any request that is neither POST nor GET, plus a parameterless marker attribute for
 * methods.
 */
using System;
using System.Web.Helpers;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Common.Enums;


namespace BRARENEX.Web.Attributes.ActionFilter
{
    /// <summary>
    /// At most one instance per method, and overriding methods inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class AntiForgeryValidationAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (filterContext == null)
            {
                LogUtils.LogMessage(LogType.Logical, "Null context");
                return;
            }

            var httpMethod = filterContext.HttpContext.Request.HttpMethod;

            // The comparison ignores case, so "post" counts as POST.
            if (!(string.Equals("POST", httpMethod, StringComparison.OrdinalIgnoreCase) ||
                  string.Equals("GET", httpMethod, StringComparison.OrdinalIgnoreCase)))
            {
                return;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class IgnoreAntiForgeryValidationAttribute : Attribute
    {
        public IgnoreAntiForgeryValidationAttribute()
        {
        }
    }
}
