namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Texts the panel writes to its log when something went wrong; {0} is the action.
    /// </summary>
    public static class ExceptionMessages
    {
        /// <summary>
        /// The error page was shown.
        /// </summary>
        public const string ErrorCaller = "An error occurred; the error page was shown by {0}.";

        /// <summary>
        /// A page that does not exist was asked for.
        /// </summary>
        public const string ActionNotFouund = "The page asked for was not found; {0} was shown.";
    }
}
