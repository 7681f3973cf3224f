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
        public const string DomainAvailabilityCheckFailed = "The domain's availability could not be checked.";
        public const string EPPCodeSentSuccessfully = "The domain's EPP code was sent to its registrant.";
        public const string EPPCodeSendFailed = "The domain's EPP code could not be sent.";
    }
}
