namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// A change's answer: its code and message (ResponseCodes).
    /// </summary>
    public class ServiceMessage
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
