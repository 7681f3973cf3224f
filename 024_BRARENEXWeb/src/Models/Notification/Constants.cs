namespace BRARENEX.Web.Models.Notification
{
    /// <summary>
    /// Fixed values the notification models format with.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Formats of the dates and times shown in grids.
        /// </summary>
        public static class DateFormat
        {
            /// <summary>
            /// Day, month and two-digit year.
            /// </summary>
            public const string ddMMyy = "dd.MM.yy";

            /// <summary>
            /// Hours (24) and minutes.
            /// </summary>
            public const string HHmm = "HH:mm";
        }
    }
}
