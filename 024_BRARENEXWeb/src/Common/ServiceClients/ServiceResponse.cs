namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Net;
    using Newtonsoft.Json;

    /// <summary>
    /// The back end's answer to one call: its status and its body read as the expected model.
    /// </summary>
    public class ServiceResponse<T>
    {
        public ServiceResponse()
        {
        }

        /// <summary>
        /// The answer a client handed on as JSON text ({"serviceResponse": …}).
        /// </summary>
        public ServiceResponse(string json)
        {
            JsonConvert.PopulateObject(json, this);
        }

        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// The body read as T; default(T) when the answer had no body. As JSON text a client hands
        /// on, the value of "serviceResponse".
        /// </summary>
        [JsonProperty("serviceResponse")]
        public T GenericResult { get; set; }
    }
}
