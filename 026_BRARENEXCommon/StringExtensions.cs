namespace BRARENEX.Common
{
    /// <summary>
    /// String helpers of the entities' setters.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The string, or an empty string in place of null, so the property never holds null.
        /// </summary>
        public static string ValidateEmptyString(this string value)
        {
            return value ?? string.Empty;
        }
    }
}
