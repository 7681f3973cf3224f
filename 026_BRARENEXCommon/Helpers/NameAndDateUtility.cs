namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Formats names and dates are shown with.
    /// </summary>
    public static class NameAndDateUtility
    {
        /// <summary>
        /// Date and time of a log entry.
        /// </summary>
        public const string DATE_FORMAT = "dd/MM/yyyy HH:mm:ss";
    }
}
