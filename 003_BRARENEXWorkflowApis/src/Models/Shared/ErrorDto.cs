using System.Net;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Why a request was refused: the HTTP status it is answered with, the error's code, its message
    /// (an <see cref="HttpErrorCodes"/> text), the fields it concerns and the error it came from.
    /// </summary>
    public class ErrorDto
    {
        public HttpStatusCode Status { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string Fields { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ErrorDto InnerException { get; set; }
    }
}
