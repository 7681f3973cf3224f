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

        /// <summary>
        /// Shown when a new record was saved.
        /// </summary>
        public const string SAVE_SUCCESS_MSG = "The record was saved.";

        /// <summary>
        /// Shown when a record was changed.
        /// </summary>
        public const string UPDATE_SUCCESS_MSG = "The record was updated.";

        /// <summary>
        /// Rows of a list's first page.
        /// </summary>
        public const int DefaultPageSize = 10;
    }
}
