namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System.Linq;
    using System.Net.Http;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Constants;
    using BRARENEX.Web.Models.Shared;
    using Constants;

    #endregion

    /// <summary>
    /// Calls on an <see cref="ApiRoute"/> whose outcome the panel shows (see SendStatus).
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Route status calls

        /// <summary>
        /// Sends input to route with its verb, the input's plain properties named like placeholders of the route
        /// filling them (as GetResponse does), and reads the answer as T with IsSuccess from its status.
        /// </summary>
        protected T SendStatus<T>(ApiRoute route, object input = null) where T : StatusModel, new()
        {
            var url = new HcUriBuilder(Config.ServiceRootUrl, route.Route);
            var sendsBody = route.Method == HttpMethod.Post || route.Method == HttpMethod.Put;
            if (input != null)
            {
                foreach (var property in input.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && url.HasRouteParameter(p.Name)))
                {
                    url.AddParameter(property.Name, property.GetValue(input, null));
                }
            }

            return SendStatus<T>(route.Method, url, sendsBody ? input : null);
        }

        #endregion
    }
}
