namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Net;

    /// <summary>
    /// The back end's answer to one call: its status and its body read as the expected model.
    /// </summary>
    public class ServiceResponse<T>
    {
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// The body read as T; default(T) when the answer had no body.
        /// </summary>
        public T GenericResult { get; set; }
    }
}
