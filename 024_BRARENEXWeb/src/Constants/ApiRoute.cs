using System.Net.Http;

namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// One route of the back end (relative to its root) and the verb it is called with. A
    /// {placeholder} of the route is filled from the request's input by its property of that name
    /// (see ServiceClientBase.GetResponse).
    /// </summary>
    public class ApiRoute
    {
        public ApiRoute(HttpMethod method, string route)
        {
            Method = method;
            Route = route;
        }

        public HttpMethod Method { get; private set; }

        public string Route { get; private set; }
    }
}
