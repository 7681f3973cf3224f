using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Autofac.Integration.WebApi
{
    /// <summary>
    /// An action filter whose dependencies the container supplies (the contract of Autofac's Web API
    /// integration, which is not served here). <see cref="ActionFilterAttribute"/> already has both members.
    /// </summary>
    public interface IAutofacActionFilter
    {
        void OnActionExecuting(HttpActionContext actionContext);

        void OnActionExecuted(HttpActionExecutedContext actionExecutedContext);
    }
}
