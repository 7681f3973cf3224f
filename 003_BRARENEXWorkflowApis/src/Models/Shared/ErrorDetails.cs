namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One error of a provisioning API answer.
    /// </summary>
    public class ErrorDetails
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
