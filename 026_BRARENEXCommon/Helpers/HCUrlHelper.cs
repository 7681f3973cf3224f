using System;
using System.Text;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Checks on the values a request carries in its query string.
    /// </summary>
    public static class HCUrlHelper
    {
        private static readonly char[] _markupChars = { '<', '>', '"', '\'' };

        /// <summary>
        /// Encodes an access key the way the panel hands it out: the UTF-8 bytes in Base64. A blank
        /// key gives an empty string.
        /// </summary>
        public static string HCEncode(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        /// <summary>
        /// True when none of the values holds a character that would have to be HTML-encoded to be
        /// written back into a page (angle brackets and quotes); null values pass.
        /// </summary>
        public static bool IsEncoded(params string[] values)
        {
            foreach (var value in values)
            {
                if (value != null && value.IndexOfAny(_markupChars) >= 0)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
