using System.Net;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Whether an error occurred, its message and the HTTP status it answers with.
    /// </summary>
    public class ResultStatusDto
    {
        public string ErrorMessage { get; set; }
        public bool IsErrorOccured { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }
}
