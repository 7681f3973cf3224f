namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Net.Http;

    #endregion

    /// <summary>
    /// Calls of the clients that set the route first (ApiUrl) and then post a body they have
    /// serialized themselves (CallPostMethod).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Properties

        /// <summary>
        /// Route of the next CallPostMethod, relative to the back end's root (e.g. "license").
        /// </summary>
        protected string ApiUrl { get; set; }

        #endregion

        #region Calls

        /// <summary>
        /// Posts json (JSON text) to ApiUrl and returns the back end's status and body.
        /// </summary>
        protected ApiResponse CallPostMethod(string json)
        {
            var response = SendText(HttpMethod.Post, ApiUrl, json ?? string.Empty);
            var body = ReadText(response);
            return new ApiResponse { StatusCode = response.StatusCode, ResponseData = body ?? string.Empty };
        }

        /// <summary>
        /// Gets ApiUrl and returns the back end's status and body.
        /// </summary>
        protected ApiResponse CallGetMethod()
        {
            var response = SendText(HttpMethod.Get, ApiUrl, null);
            var body = ReadText(response);
            return new ApiResponse { StatusCode = response.StatusCode, ResponseData = body ?? string.Empty };
        }

        #endregion
    }
}
