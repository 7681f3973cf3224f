namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Texts used when an error can't be described from the resources.
    /// </summary>
    public static class BaseExceptionConstants
    {
        /// <summary>
        /// Put before an error code that has no text in the error resources.
        /// </summary>
        public const string NoErrorCodeFound = "No error text found for error code";
    }
}
