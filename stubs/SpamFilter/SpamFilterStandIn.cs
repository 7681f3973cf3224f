// Stand-in for the spam filter's HTTP API (JSON over GET, /api/2.0/json.php?user=&key=&_cmd=&service_domain=) that the
// back end's SpamExperts client calls at the address a user's spam filter settings give: it keeps the mail domains it
// protects in memory, enables a domain it does not protect yet, disables one it does, gives a domain's one-click login
// address (sso_setup), and answers each command with the messages/result the client reads.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace BRARENEX.Stubs.SpamFilter
{
    public class SpamFilterStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _prefix;
        private readonly HashSet<string> _domains = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        /// <summary>
        /// A spam filter answering at the prefix (for example http://127.0.0.1:8094/).
        /// </summary>
        public SpamFilterStandIn(string prefix)
        {
            _prefix = prefix;
            _listener.Prefixes.Add(prefix);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The mail domains protected.
        /// </summary>
        public IList<string> Domains
        {
            get
            {
                lock (_domains)
                {
                    return new List<string>(_domains);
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
                var query = context.Request.QueryString;
                string body = Answer(query["user"], query["key"], query["_cmd"], query["service_domain"]);
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(string user, string key, string command, string domain)
        {
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(key))
                return Error("no API user or key given");
            if (string.IsNullOrEmpty(domain))
                return Error("no domain given");
            lock (_domains)
            {
                switch (command)
                {
                    case "service_domain_enable":
                        return _domains.Add(domain) ? Done(domain) : Error(domain + " is already protected");
                    case "service_domain_disable":
                        return _domains.Remove(domain) ? Done(domain) : Error(domain + " is not protected");
                    case "sso_setup":
                        return _domains.Contains(domain) ? Done(_prefix + "login/" + domain) : Error(domain + " is not protected");
                    default:
                        return Error("unknown command " + command);
                }
            }
        }

        private static string Done(string result)
        {
            return "{\"messages\":{\"success\":[\"done\"]},\"result\":[\"" + result + "\"]}";
        }

        private static string Error(string message)
        {
            return "{\"messages\":{\"error\":[\"" + message + "\"]}}";
        }

        #endregion
    }
}
