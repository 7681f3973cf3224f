namespace BRARENEX.Common
{
    /// <summary>
    /// The kind of chart a bandwidth usage report is drawn as: a line graph shows only the period
    /// of the search's start date, the others every period of the search.
    /// </summary>
    public enum GraphType
    {
        Line = 1,
        Bar = 2
    }

    /// <summary>
    /// How bandwidth figures are shown: the unit the bytes are scaled to (None, K, M, G) and the
    /// period the usage is grouped by (Phour, Hour, Day, Month, Year).
    /// </summary>
    public enum BandWidthFormat
    {
        None = 0,
        K = 1,
        M = 2,
        G = 3,
        /// <summary>
        /// The past hour, grouped by hour like Hour.
        /// </summary>
        Phour = 4,
        Hour = 5,
        Day = 6,
        Month = 7,
        Year = 8
    }
}
