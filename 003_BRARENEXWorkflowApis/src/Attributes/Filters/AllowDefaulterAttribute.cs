using BRARENEX.Common.Constants.Constants;
using BRARENEX.Workflow.Apis.Environment;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Threading;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    /// <summary>
    /// Specifies if the particular action allowed for defaulters or not. If the attribute is applied at the top of the class, it is applicable for all the actions in the class.
    /// </summary>
    public class AllowDefaulterAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// Called before the action method: a defaulter (a caller signed in under the defaulter user name) is refused
        /// unless the action or its controller carries this attribute.
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var principal = Thread.CurrentPrincipal;
            if (principal?.Identity?.Name != BaseConstants.DefaulterUserName)
            {
                return;
            }

            var allowed = actionContext.ActionDescriptor.GetCustomAttributes<AllowDefaulterAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<AllowDefaulterAttribute>().Any();
            if (!allowed)
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden, RestStatusCodes.Error.PermissioneDeny);
            }
        }

        /// <summary>
        /// Called after the action method.
        /// </summary>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
        }
    }
}
