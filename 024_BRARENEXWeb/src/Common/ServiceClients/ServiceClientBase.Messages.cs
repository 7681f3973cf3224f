namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Net.Http;

    #endregion

    /// <summary>
    /// Calls that hand back the back end's answer as it came (status and body unread), for the
    /// clients that read the body themselves (output.Content.ReadAsAsync&lt;T&gt;()).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Untyped calls

        /// <summary>
        /// Posts input (none when null) to url.
        /// </summary>
        protected HttpResponseMessage Post(string url, object input)
        {
            return Send(HttpMethod.Post, url, input);
        }

        protected HttpResponseMessage Get(string url)
        {
            return Send(HttpMethod.Get, url, null);
        }

        /// <summary>
        /// Puts input (none when null) to url.
        /// </summary>
        protected HttpResponseMessage Put(string url, object input = null)
        {
            return Send(HttpMethod.Put, url, input);
        }

        #endregion
    }
}
