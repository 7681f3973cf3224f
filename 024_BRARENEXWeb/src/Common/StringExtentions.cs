namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Texts with values put in.
    /// </summary>
    public static class StringExtentions
    {
        /// <summary>
        /// The format with the values in its {0}, {1}... places.
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
