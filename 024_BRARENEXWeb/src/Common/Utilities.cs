namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Small text helpers of the views' models.
    /// </summary>
    public static class Utilities
    {
        private const string Ellipsis = "...";

        /// <summary>
        /// Shortens <paramref name="text"/> to at most <paramref name="length"/> characters, ending
        /// a shortened text with "...". Null stays null.
        /// </summary>
        public static string Trim(string text, int length)
        {
            if (text == null || text.Length <= length)
            {
                return text;
            }

            if (length <= Ellipsis.Length)
            {
                return text.Substring(0, length);
            }

            return text.Substring(0, length - Ellipsis.Length) + Ellipsis;
        }

        /// <summary>
        /// The text without surrounding blanks; null becomes an empty text.
        /// </summary>
        public static string SafeString(string text)
        {
            return text == null ? string.Empty : text.Trim();
        }
    }
}
