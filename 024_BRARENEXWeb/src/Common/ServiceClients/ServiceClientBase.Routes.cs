namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Linq;
    using System.Net.Http;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Constants;
    using Constants;

    #endregion

    /// <summary>
    /// Calls on an <see cref="ApiRoute"/> (ApiRoutes.X.Y): GetResponse sends the request and hands
    /// back the answer, GetResultModel reads it.
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Route calls

        /// <summary>
        /// Calls route with its verb. The input's plain properties named like placeholders of the
        /// route fill them; a POST or PUT sends the input as its JSON body, a GET or DELETE sends
        /// its other plain properties as query values.
        /// </summary>
        protected HttpResponseMessage GetResponse(ApiRoute route, object input = null)
        {
            var url = new HcUriBuilder(Config.ServiceRootUrl, route.Route);
            var sendsBody = route.Method == HttpMethod.Post || route.Method == HttpMethod.Put;
            if (input != null)
            {
                var properties = input.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
                foreach (var property in properties)
                {
                    var value = property.GetValue(input, null);
                    if ((value is string || value is ValueType) && (!sendsBody || url.HasRouteParameter(property.Name)))
                    {
                        url.AddParameter(property.Name, value);
                    }
                }
            }

            return Send(route.Method, url.Uri.AbsoluteUri, sendsBody ? input : null);
        }

        /// <summary>
        /// The answer's JSON body read as T; an empty answer gives T's default.
        /// </summary>
        protected T GetResultModel<T>(HttpResponseMessage response)
        {
            return ReadResult<T>(response);
        }

        #endregion
    }
}
