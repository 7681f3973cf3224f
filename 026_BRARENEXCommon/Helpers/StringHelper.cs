using System.Globalization;
using System.Text.RegularExpressions;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Text helpers shared by the tiers.
    /// </summary>
    public static class StringHelper
    {
        private static readonly Regex _tags = new Regex("<[^>]*>", RegexOptions.Compiled);

        /// <summary>
        /// Cleans text typed into a form: removes markup tags and surrounding blanks. Null stays null.
        /// </summary>
        public static string ValidateTextInput(string value)
        {
            if (value == null)
            {
                return null;
            }

            return _tags.Replace(value, string.Empty).Trim();
        }

        /// <summary>
        /// An amount held in US cents, shown in dollars as a currency text of the current culture.
        /// </summary>
        public static string ConvertFromUSDCents(decimal cents)
        {
            return ConvertFromUSDCents(cents, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// An amount held in US cents, shown in dollars as a currency text of <paramref name="culture"/>.
        /// </summary>
        public static string ConvertFromUSDCents(decimal cents, CultureInfo culture)
        {
            return (cents / 100m).ToString("C", culture);
        }

        /// <summary>
        /// Each word starting with a capital letter and going on in small letters.
        /// </summary>
        public static string TitleCase(string value)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value.ToLower());
        }

        /// <summary>
        /// The text of <paramref name="value"/>; an empty string when it is null.
        /// </summary>
        public static string ToStringSafe(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
