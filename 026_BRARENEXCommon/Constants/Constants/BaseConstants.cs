using System.Net.Http.Headers;

namespace BRARENEX.Common.Constants.Constants
{
    /// <summary>
    /// Constants of the back end's request handling.
    /// </summary>
    public static class BaseConstants
    {
        /// <summary>
        /// The user name given to a caller that sends its token without a user name (a defaulter).
        /// </summary>
        public const string DefaulterUserName = "defaulter";

        /// <summary>
        /// Text of the errors raised for a missing or invalid token.
        /// </summary>
        public const string TokenErrorText = "Invalid token";

        /// <summary>
        /// Text of the error raised when the token's user is not found or the token has expired.
        /// </summary>
        public const string UserNotFoundOrExpiredError = "User not found or token expired";

        /// <summary>
        /// The JSON content type of the back end's answers.
        /// </summary>
        public static MediaTypeHeaderValue ApplicationJason => new MediaTypeHeaderValue("application/json");
    }
}
