namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The plain answers of an action a page's script reads: done or not.
    /// </summary>
    public static class ResponseConstants
    {
        public const string Success = "success";
        public const string Error = "error";

        /// <summary>
        /// The same answers under the names the SharePoint users' actions give them, and the alert
        /// type of a page's error notice.
        /// </summary>
        public const string SuccessStatus = Success;
        public const string FailStatus = Error;
        public const string ErrorAlert = Error;
    }
}
