namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// Messages the pages show after a post.
    /// </summary>
    public static class CommonMessages
    {
        public const string SAVE_SUCCESSFULLY = "Saved successfully.";
        public const string CSV_DATA_IMPORTED_SUCCESSFULLY = "The CSV data was imported successfully.";
    }
}
