using System.Globalization;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Amounts shown as plain numbers, without a currency sign.
    /// </summary>
    public static class OnlyNumber
    {
        /// <summary>
        /// The amount with two decimals and group separators of the current culture, e.g. 1,234.50.
        /// </summary>
        public static string FormatNumber(decimal value)
        {
            return value.ToString("N2", CultureInfo.CurrentCulture);
        }
    }
}
