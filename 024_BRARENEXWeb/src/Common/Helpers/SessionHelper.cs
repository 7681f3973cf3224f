using System.Web;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Values kept in the request's session, by key.
    /// </summary>
    public static class SessionHelper
    {
        /// <summary>
        /// The value kept under the key; null when there is none (or no session).
        /// </summary>
        public static T Get<T>(string key) where T : class
        {
            var context = HttpContext.Current;
            return context == null || context.Session == null ? null : context.Session[key] as T;
        }
    }
}
