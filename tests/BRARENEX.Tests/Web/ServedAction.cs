using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel action that MVC's own action selection serves for a request of one HTTP method
    /// (GET, POST): null when no action of that name serves the method.
    /// </summary>
    internal static class ServedAction
    {
        public static ActionDescriptor For(Type controller, string action, string httpMethod)
        {
            var context = new ControllerContext(new Requested(httpMethod), new RouteData(), (ControllerBase)Activator.CreateInstance(controller));
            return new ReflectedControllerDescriptor(controller).FindAction(context, action);
        }

        private class Requested : HttpContextBase
        {
            private readonly HttpRequestBase _request;

            public Requested(string httpMethod)
            {
                _request = new MethodRequest(httpMethod);
            }

            public override HttpRequestBase Request => _request;
        }

        private class MethodRequest : HttpRequestBase
        {
            private readonly string _httpMethod;

            public MethodRequest(string httpMethod)
            {
                _httpMethod = httpMethod;
            }

            public override string HttpMethod => _httpMethod;
            public override NameValueCollection Headers { get; } = new NameValueCollection();
            public override NameValueCollection Form { get; } = new NameValueCollection();
            public override NameValueCollection QueryString { get; } = new NameValueCollection();
        }
    }
}
