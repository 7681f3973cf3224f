using System.Web;

namespace BRARENEX.Web.Services
{
    /// <summary>
    /// The values of the current request's path and query.
    /// </summary>
    public static class Path
    {
        /// <summary>
        /// The request's value of that name (its query string, then its form), or null.
        /// </summary>
        public static string GetRequestValue(string name)
        {
            var request = HttpContext.Current.Request;
            return request.QueryString[name] ?? request.Form[name];
        }
    }
}
