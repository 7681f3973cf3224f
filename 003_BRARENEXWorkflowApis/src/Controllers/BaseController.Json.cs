using System.Net;
using System.Net.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    public partial class BaseController
    {
        /// <summary>
        /// The value as JSON with the status.
        /// </summary>
        protected HttpResponseMessage JsonFormatter(object value, HttpStatusCode statusCode)
        {
            return Request.CreateResponse(statusCode, value);
        }
    }
}
