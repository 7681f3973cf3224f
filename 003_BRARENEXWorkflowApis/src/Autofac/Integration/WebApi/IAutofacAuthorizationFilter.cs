using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Autofac.Integration.WebApi
{
    /// <summary>
    /// An authorization filter whose dependencies the container supplies (the contract of Autofac's Web API
    /// integration, which is not served here). <see cref="AuthorizationFilterAttribute"/> already has its member.
    /// </summary>
    public interface IAutofacAuthorizationFilter
    {
        void OnAuthorization(HttpActionContext actionContext);
    }
}
