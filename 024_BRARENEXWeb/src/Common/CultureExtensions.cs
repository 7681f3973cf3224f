using System.Threading;
using System.Web;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Culture of the request being served.
    /// </summary>
    public static class CultureExtensions
    {
        /// <summary>
        /// Name of the UI culture the request's thread runs under (set from the request's language).
        /// </summary>
        public static string GetThreadCulture(this HttpContext context)
        {
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
