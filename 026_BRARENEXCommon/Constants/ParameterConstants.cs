namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the request headers the controllers read.
    /// </summary>
    public static class ParameterConstants
    {
        /// <summary>
        /// The user a caller acts for.
        /// </summary>
        public const string ApiUserId = "ApiUserId";
    }
}
