namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The answer to a change that was made: its status code, a message and the URL the changed
    /// item is read back at.
    /// </summary>
    public class SuccessResponseDto
    {
        public int StatusCode { get; set; }

        public string Message { get; set; }

        public string Url { get; set; }
    }
}
