using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// Ends the current request with a fault: the caller gets the status code and the fault's data as its body.
    /// </summary>
    public static class WebFaultException
    {
        /// <summary>
        /// Throws the fault; Web API answers it as it stands (status code, the fault data as JSON).
        /// </summary>
        public static void RaiseFault(FaultExceptionData fault, int statusCode)
        {
            throw new HttpResponseException(new HttpResponseMessage((HttpStatusCode)statusCode)
            {
                Content = new ObjectContent<FaultExceptionData>(fault, new JsonMediaTypeFormatter())
            });
        }
    }

    /// <summary>
    /// What a fault tells the caller; its message and detail go by the names the panel's status models read
    /// (ErrorDesc, ErrorDetails), its status by the back end's (StatusCode), as the panel's Status is a model.
    /// </summary>
    public class FaultExceptionData
    {
        [JsonProperty("StatusCode")]
        public HttpStatusCode Status { get; set; }

        [JsonProperty("ErrorDesc")]
        public string Message { get; set; }

        [JsonProperty("ErrorDetails")]
        public string Detail { get; set; }

        public string Type { get; set; }
    }
}
