using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Common.Logging;
using System.Security.Authentication;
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
        /// Called before the action method.
        /// </summary>
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
        }

        /// <summary>
        /// Called after the action method.
        /// </summary>
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
        }
    }
}
