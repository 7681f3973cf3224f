using System.Text.RegularExpressions;

namespace BRARENEX.Common.Helpers.Strings
{
    /// <summary>
    /// Extension methods on strings.
    /// </summary>
    public static class StringExtensions
    {
        private static readonly Regex _wordBoundary = new Regex("(?<=[a-z0-9])(?=[A-Z])", RegexOptions.Compiled);

        /// <summary>
        /// True when the text has at least one character that is not white space.
        /// </summary>
        public static bool IsNotNullOrWhiteSpace(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Splits a Pascal-cased name into words: "SharedMailbox" becomes "Shared Mailbox".
        /// A text without small letters stays as it is.
        /// </summary>
        public static string SplitCapital(this string value)
        {
            return value == null ? null : _wordBoundary.Replace(value, " ");
        }
    }
}
