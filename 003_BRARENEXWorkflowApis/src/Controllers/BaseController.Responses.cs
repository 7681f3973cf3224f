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
    }
}
