// Stand-in for the vendor's licence service: the HTTP service the back end's LicenseTransaction posts a server's
// licence requests to (set-key, activate, deactivate, detail, check, upgrade, a pool's service, an organization's activity licence, a mail server type's limit of mail domains, a user's module entitlements, or a product's Skype response queue tag made, renamed or removed; a JSON body naming the server, pool, organization, user or queue). It
// keeps every request it receives in memory and grants nothing: it refuses every request, answering the licence
// as not valid with the action refused. The licence check stays in force.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace BRARENEX.Stubs.LicenseService
{
    public class LicenseServiceStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _requests = new List<string>();

        #endregion

        #region Constructor

        /// <summary>
        /// A licence service answering at the prefix (for example http://127.0.0.1:8092/).
        /// </summary>
        public LicenseServiceStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The requests received, oldest first, as "action body".
        /// </summary>
        public IList<string> Requests
        {
            get
            {
                lock (_requests)
                {
                    return _requests.ToArray();
                }
            }
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        /// <summary>
        /// Keeps the request and refuses it: the licence is not valid and the action is named as refused.
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            string action = context.Request.Url.AbsolutePath.Trim('/');
            lock (_requests)
            {
                _requests.Add(action + " " + body);
            }

            string reason = "The licence service refused the request (" + action + ").";
            var answer = JsonConvert.SerializeObject(new
            {
                IsSuccess = false,
                IsValid = false,
                ErrorCode = "LicenseRefused",
                ErrorDesc = reason,
                ErrorCodes = "LicenseRefused",
                ErrorReason = reason
            });
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        #endregion
    }
}
