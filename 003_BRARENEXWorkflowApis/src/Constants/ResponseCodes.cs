namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The code and message of a change's answer (ServiceMessage).
    /// </summary>
    public static class ResponseCodes
    {
        public const string SuccessCode = "Success";

        public const string AddedSuccessMessage = "The item was added.";

        public const string UpdatedSuccessMessage = "The item was changed.";

        public const string DeletedSuccessMessage = "The item was deleted.";
    }
}
