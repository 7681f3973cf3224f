// Stand-in for the provisioning API the back end enables Skype users through (its SkypeProvisioning: the skype and
// zoom modules, at the back end's ProvisioningApiUrl): GET /{module}/Pools, POST /{module}/Users (a JSON user),
// DELETE /{module}/Users/{upn}, PUT and GET /{module}/Users/{upn}/{settings}. It keeps each module's users in memory
// by user principal name (the one the user was sent with, else its SIP address, else name@SIP domain), once a name,
// with the settings last put; a user it does not hold is not found (404, "Couldn't find the user"). Its pools are
// its host's setting ("id|name|default;…"). Each answer is {IsSuccess, Message, Data}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.ProvisioningApi
{
    public class ProvisioningApiStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, JObject> _users = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
        private readonly JArray _pools = new JArray();

        #endregion

        #region Constructor

        /// <summary>
        /// An API answering at the prefix (for example http://127.0.0.1:8103/), with the pools "id|name|default;…".
        /// </summary>
        public ProvisioningApiStandIn(string prefix, string pools)
        {
            _listener.Prefixes.Add(prefix);
            foreach (var pool in (pools ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pool.Split('|');
                _pools.Add(new JObject
                {
                    ["Id"] = int.Parse(parts[0]),
                    ["PoolName"] = parts.Length > 1 ? parts[1] : parts[0],
                    ["IsDefaultPool"] = parts.Length > 2 && parts[2] == "default"
                });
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

        /// <summary>
        /// The user the module holds by that name (with its settings under their names), or null.
        /// </summary>
        public JObject UserOf(string module, string userPrincipalName)
        {
            lock (_users)
            {
                JObject user;
                return _users.TryGetValue(module + "/" + userPrincipalName, out user) ? (JObject)user.DeepClone() : null;
            }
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
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    int status;
                    var answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray(), body, out status);
                    var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private JObject Answer(string method, string[] path, string body, out int status)
        {
            status = 200;
            if (path.Length == 2 && path[1] == "Pools" && method == "GET")
            {
                return Result(true, null, _pools);
            }
            if (path.Length < 2 || path[1] != "Users")
            {
                status = 404;
                return Result(false, "No such resource", null);
            }
            string module = path[0];
            lock (_users)
            {
                if (path.Length == 2 && method == "POST")
                {
                    var user = JObject.Parse(body);
                    string name = new[] { (string)user["UserPrincipalName"], (string)user["SIPAddress"], user["SkypeUserName"] + "@" + user["SIPDomainName"] }
                        .First(n => !string.IsNullOrEmpty(n) && n != "@");
                    if (_users.ContainsKey(module + "/" + name))
                    {
                        status = 409;
                        return Result(false, "The user already exists", null);
                    }
                    user["UserPrincipalName"] = name;
                    _users[module + "/" + name] = user;
                    return Result(true, null, user);
                }
                JObject held;
                if (path.Length < 3 || !_users.TryGetValue(module + "/" + path[2], out held))
                {
                    status = 404;
                    return Result(false, "Couldn't find the user", null);
                }
                if (path.Length == 3 && method == "DELETE")
                {
                    _users.Remove(module + "/" + path[2]);
                    return Result(true, null, null);
                }
                if (path.Length == 4 && method == "PUT")
                {
                    held[path[3]] = JToken.Parse(body);
                    return Result(true, null, held[path[3]]);
                }
                if (path.Length == 4 && method == "GET")
                {
                    return Result(true, null, held[path[3]] ?? new JObject());
                }
                status = 405;
                return Result(false, "Not allowed", null);
            }
        }

        private static JObject Result(bool isSuccess, string message, JToken data)
        {
            return new JObject { ["IsSuccess"] = isSuccess, ["Message"] = message, ["Data"] = data };
        }

        #endregion
    }
}
