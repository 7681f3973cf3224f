namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Net;

    /// <summary>
    /// The back end's answer to a CallPostMethod call: its status and its body as it came.
    /// </summary>
    public class ApiResponse
    {
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// The body's JSON text; empty when the answer had no body.
        /// </summary>
        public object ResponseData { get; set; }
    }
}
