namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using System;
    using System.Net.Http;
    using BRARENEX.Common.Helpers;

    #endregion

    /// <summary>
    /// Calls of the back end by route (relative to its root, or absolute) whose JSON answers are
    /// read as the type asked for; an empty answer gives the type's default. Made by
    /// <see cref="ServiceClientBase"/> (GetCommunication), whose request carries the signed-in
    /// user's token.
    /// </summary>
    public class ServiceCommunication
    {
        #region Fields

        private readonly Func<HttpMethod, string, object, HttpResponseMessage> _send;

        #endregion

        #region Constructor

        /// <summary>
        /// send sends one request (verb, route, body or null) and returns the answer.
        /// </summary>
        public ServiceCommunication(Func<HttpMethod, string, object, HttpResponseMessage> send)
        {
            _send = send;
        }

        #endregion

        #region Public Methods

        public TResult ExecuteServiceGetAsJson<TResult>(string route)
        {
            return Read<TResult>(_send(HttpMethod.Get, route, null));
        }

        /// <summary>
        /// Posts input as the JSON body (none when null).
        /// </summary>
        public TResult ExecuteServicePostAsJson<TInput, TResult>(string route, TInput input)
        {
            return Read<TResult>(_send(HttpMethod.Post, route, input));
        }

        /// <summary>
        /// Puts input as the JSON body (none when null).
        /// </summary>
        public TResult ExecuteServicePutAsJson<TInput, TResult>(string route, TInput input)
        {
            return Read<TResult>(_send(HttpMethod.Put, route, input));
        }

        public TResult ExecuteServiceDeleteAsJson<TResult>(string route)
        {
            return Read<TResult>(_send(HttpMethod.Delete, route, null));
        }

        #endregion

        #region Helpers

        private static TResult Read<TResult>(HttpResponseMessage response)
        {
            return Parser.Parse<TResult>(response.Content == null ? null : response.Content.ReadAsStringAsync().Result);
        }

        #endregion
    }
}
