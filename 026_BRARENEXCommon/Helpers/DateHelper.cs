using System;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Date helpers shared by the tiers.
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// The current date and time of the panel's host (local time).
        /// </summary>
        public static DateTime HCNow
        {
            get { return DateTime.Now; }
        }
    }
}
