using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The answer of an action for the result of a transaction: nothing found is 404, a refusal
    /// (IsSuccess false) is 400 with the result, a success the status the action names with the
    /// result (its message, where it has none, the one the action gives). The route name tells
    /// where the result is read back; the answer carries no Location.
    /// </summary>
    public static class HttpResponseBuilder
    {
        public static HttpResponseMessage BuildResponse(ApiController controller, object result)
        {
            return controller.Request.BuildResponse(result);
        }

        public static HttpResponseMessage BuildResponse(this HttpRequestMessage request, object result, string message = null, string routeName = null, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            if (result == null)
            {
                return request.CreateResponse(HttpStatusCode.NotFound);
            }
            var status = result as StatusDto;
            if (status != null && !status.IsSuccess)
            {
                return request.CreateResponse(HttpStatusCode.BadRequest, result);
            }
            if (status != null && string.IsNullOrEmpty(status.Message))
            {
                status.Message = message;
            }
            return request.CreateResponse(statusCode, result);
        }
    }
}
