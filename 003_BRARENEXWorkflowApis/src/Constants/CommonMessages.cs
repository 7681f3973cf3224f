namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The messages the list and save routes answer with.
    /// </summary>
    public static class CommonMessages
    {
        public const string NoRecordsFound = "No records found.";
        public const string RecordSaveSuccess = "The record was saved.";
        public const string RecordSaveFailed = "The record could not be saved.";
        public const string RecordDeleteSuccess = "The record was deleted.";
        public const string RecordDeleteFailed = "The record could not be deleted.";
    }
}
