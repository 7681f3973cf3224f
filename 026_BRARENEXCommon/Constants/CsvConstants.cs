namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Sizes of the text files (CSV/JSON results) read back in chunks.
    /// </summary>
    public static class CsvConstants
    {
        /// <summary>
        /// The most characters one chunk of a zipped text file holds.
        /// </summary>
        public const int MaxSize = 1024 * 1024;
    }
}
