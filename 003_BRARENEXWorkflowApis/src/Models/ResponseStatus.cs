namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// The outcome of a request: its code (an HttpStatusCode name), a message for the user and one for developers.
    /// </summary>
    public class ResponseStatus
    {
        public string Code { get; set; }
        public string UserMessage { get; set; }
        public string DeveloperMessage { get; set; }
    }
}
