using System.Net;
using BRARENEX.Workflow.Apis.Models.AutoSignup;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Values written as the JSON text of an answer.
    /// </summary>
    public static class ResponseExtensions
    {
        public static string Serialize(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The answer's text: a GenericResponse as it is, any other value as the data of a GenericResponse of the
        /// status code.
        /// </summary>
        public static string FormatResponse(this object value, HttpStatusCode statusCode)
        {
            var response = value as GenericResponse
                           ?? new GenericResponse { status = new Status { code = statusCode }, content = new OutputContent { data = value } };
            return response.Serialize();
        }
    }
}
