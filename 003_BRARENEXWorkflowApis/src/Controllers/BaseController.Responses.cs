using System.Net;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// Answers the status with the content as its body and the message as its reason phrase (as
        /// ApiResponse); whether the request succeeded is told by the status.
        /// </summary>
        protected HttpResponseMessage ArtmisResponse(HttpStatusCode statusCode, bool isSuccess, string message, object content = null)
        {
            return ApiResponse(statusCode, message, content);
        }

        /// <summary>
        /// Answers the result with the status given; a refused result (a StatusDto that is not a success
        /// and names its HTTP status) with its own status.
        /// </summary>
        protected HttpResponseMessage Response(object result, HttpStatusCode statusCode = HttpStatusCode.OK)
        {
            if (result is Models.Shared.StatusDto status && !status.IsSuccess && status.HttpStatus != 0)
                statusCode = status.HttpStatus;
            return Request.CreateResponse(statusCode, result);
        }
    }
}
