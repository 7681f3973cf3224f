using System.Net;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Readings of a status a check answered.
    /// </summary>
    public static class HttpStatusCodeExtensions
    {
        /// <summary>
        /// True when the check could not be made (the caller is unknown, or the server failed),
        /// rather than made and refused.
        /// </summary>
        public static bool HasError(this HttpStatusCode statusCode)
        {
            return statusCode == HttpStatusCode.Unauthorized || (int)statusCode >= 500;
        }
    }
}
