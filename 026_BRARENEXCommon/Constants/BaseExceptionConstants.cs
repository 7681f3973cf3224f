namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Texts shared by the exception and error-message handling of the panel and the back end.
    /// </summary>
    public static class BaseExceptionConstants
    {
        /// <summary>
        /// Shown in place of an error description when the error code has no entry in the Errors
        /// resources.
        /// </summary>
        public const string NoErrorCodeFound = "No error description found for the error code";
    }
}
