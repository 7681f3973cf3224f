namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Names of the panel's settings and other fixed values.
    /// </summary>
    public static class WebConstants
    {
        /// <summary>
        /// appSettings key of the bearer token the service clients send to the back end.
        /// </summary>
        public const string SETTING_USER_SERVICE_TOKEN_KEY = "UserServiceToken";
    }
}
