using System.Globalization;

namespace BRARENEX.Web.Common.Extentions
{
    /// <summary>
    /// Values written into a list's search (QFilter.FieldValue).
    /// </summary>
    public static class NumberExtentions
    {
        /// <summary>
        /// The number as text, the same in every culture.
        /// </summary>
        public static string ToStringValue(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
