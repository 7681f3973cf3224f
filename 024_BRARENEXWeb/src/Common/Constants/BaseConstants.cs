namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Texts the panel's pages show.
    /// </summary>
    public static class BaseConstants
    {
        /// <summary>
        /// Shown beside a field when the back end refused what was asked.
        /// </summary>
        public static class ErrorMessages
        {
            public const string PasswordNotChanged = "The password was not changed.";
        }
    }
}
