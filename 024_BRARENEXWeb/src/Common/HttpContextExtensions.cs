using System.Threading;
using System.Web;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Helpers over the current request's context.
    /// </summary>
    public static class HttpContextExtensions
    {
        /// <summary>
        /// Name of the culture the request is served in: the UI culture ASP.NET gave the request's
        /// thread (from the globalization settings). Reading it needs a live request.
        /// </summary>
        public static string GetThreadCulture(this HttpContext context)
        {
            var request = context.Request;
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
