using System;

namespace BRARENEX.Common
{
    /// <summary>
    /// Date texts of the billing screens.
    /// </summary>
    public static class BelleMex
    {
        /// <summary>
        /// The date in the short date pattern of the current culture; no date gives an empty text.
        /// </summary>
        public static string GetDateString(DateTime? date)
        {
            return date.HasValue ? date.Value.ToShortDateString() : string.Empty;
        }

        /// <summary>
        /// The date a payment has been due since: the recorded due date, or else the end of the paid
        /// period; an empty text when neither is known.
        /// </summary>
        public static string CalculateDueSince(DateTime? paidTillDate, DateTime? dueSince)
        {
            return GetDateString(dueSince ?? paidTillDate);
        }
    }
}
