using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// Runs <see cref="AuthenticateAttribute"/> (taken from the request's scope, with its transactions) before the
    /// actions of the controllers built on the product's base controller, as Autofac's
    /// AsWebApiAuthorizationFilterFor does; actions marked AllowAnonymous, and the plain ApiController ones
    /// (error page, agents' calls), are left open.
    /// </summary>
    public class AuthenticateFilter : IAuthorizationFilter
    {
        public bool AllowMultiple => false;

        public Task<HttpResponseMessage> ExecuteAuthorizationFilterAsync(HttpActionContext actionContext, CancellationToken cancellationToken, Func<Task<HttpResponseMessage>> continuation)
        {
            var controllerType = actionContext.ControllerContext.ControllerDescriptor.ControllerType;
            if (controllerType.BaseType == typeof(ApiController)
                || actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any())
            {
                return continuation();
            }

            var authenticate = (IAuthorizationFilter)actionContext.Request.GetDependencyScope().GetService(typeof(AuthenticateAttribute));
            return authenticate.ExecuteAuthorizationFilterAsync(actionContext, cancellationToken, continuation);
        }
    }
}
