// Stand-in for the site builder's HTTP API that the back end's SiteproClient calls at the address a user's site
// builder settings give: POST api/sites/launch with the settings' user (Basic authentication) and the website's
// domain and folder (JSON) opens the website in the builder; it keeps the websites opened in memory and answers the
// address of the builder's editor for the website ({"url": ...}), or why not ({"error": ...}).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.SiteBuilder
{
    public class SiteBuilderStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _prefix;
        private readonly Dictionary<string, string> _sites = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        /// <summary>
        /// A site builder answering at the prefix (for example http://127.0.0.1:8095/).
        /// </summary>
        public SiteBuilderStandIn(string prefix)
        {
            _prefix = prefix;
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The websites opened, by domain, with their folder.
        /// </summary>
        public IDictionary<string, string> Sites
        {
            get
            {
                lock (_sites)
                {
                    return new Dictionary<string, string>(_sites);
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
                var answer = new JObject();
                var request = context.Request;
                if (request.HttpMethod != "POST" || !request.Url.AbsolutePath.EndsWith("/api/sites/launch", StringComparison.OrdinalIgnoreCase))
                {
                    context.Response.StatusCode = 404;
                    answer["error"] = "unknown request " + request.HttpMethod + " " + request.Url.AbsolutePath;
                }
                else if (string.IsNullOrEmpty(request.Headers["Authorization"]) || !request.Headers["Authorization"].StartsWith("Basic "))
                {
                    context.Response.StatusCode = 401;
                    answer["error"] = "no API user given";
                }
                else
                {
                    JObject site;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        site = JObject.Parse(reader.ReadToEnd());
                    }
                    string domain = (string)site["domain"];
                    lock (_sites)
                    {
                        _sites[domain] = (string)site["path"];
                    }
                    answer["url"] = _prefix + "editor/" + domain;
                }
                var bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        #endregion
    }
}
