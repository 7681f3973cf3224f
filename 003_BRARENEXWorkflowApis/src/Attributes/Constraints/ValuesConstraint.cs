/*
 * Web API route constraint that stores the pipe-separated options it is constructed with as an
 * array.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http.Routing;
using BRARENEX.Workflow.Apis.Attributes.Filters;

namespace BRARENEX.Workflow.Apis.Attributes.Constraints
{
    public class ValuesConstraint : IHttpRouteConstraint
    {
        private readonly string[] _options;

        public ValuesConstraint(string options)
        {
            // Splitting on '|' turns "draft|final" into two entries; a null argument throws here,
            // before any route is matched.
            _options = options.Split(new[] { '|' });
        }

        [UnhandledException]
        public bool Match(HttpRequestMessage request, IHttpRoute route, string parameterName,
            IDictionary<string, object> values, HttpRouteDirection routeDirection)
        {
            return true;
        }
    }
}
