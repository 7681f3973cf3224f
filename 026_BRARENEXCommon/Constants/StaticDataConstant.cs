namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Fixed formats of the panel.
    /// </summary>
    public static class StaticDataConstant
    {
        /// <summary>
        /// Day, month name, year and time, e.g. 05 March 2024 14:30.
        /// </summary>
        public const string LongDateFormat = "dd MMMM yyyy HH:mm";
    }
}
