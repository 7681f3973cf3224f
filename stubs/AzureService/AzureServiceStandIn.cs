// Stand-in for Microsoft Azure's REST API that the back end's AzureOperation calls at its settings AzureLoginUrl and
// AzureManagementUrl: the sign-in of an application (POST {tenant}/oauth2/token, client credentials) and the
// Resource Manager (Bearer token): the account's subscriptions, their regions, the virtual machine images offered in a
// region, and the resource groups and virtual networks PUT to it. It holds one account (application id, secret,
// tenant, subscription) and refuses any other; the regions and images it offers are its host's settings AzureRegions
// ("name;…") and AzureImages ("publisher:offer:sku:version;…"); the groups and networks it is given are kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.AzureService
{
    public partial class AzureServiceStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _clientId, _clientSecret, _tenantId, _subscriptionId;
        private readonly string[] _regions, _images;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly Dictionary<string, JObject> _resources = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructor

        /// <summary>
        /// Azure answering at the prefix (for example http://127.0.0.1:8098/) for the one account given.
        /// </summary>
        public AzureServiceStandIn(string prefix, string clientId, string clientSecret, string tenantId, string subscriptionId, string regions, string images)
        {
            _listener.Prefixes.Add(prefix);
            _clientId = clientId;
            _clientSecret = clientSecret;
            _tenantId = tenantId;
            _subscriptionId = subscriptionId;
            _regions = (regions ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            _images = (images ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The resources PUT to it (resource groups, virtual networks), by their path.
        /// </summary>
        public IDictionary<string, JObject> Resources
        {
            get
            {
                lock (_resources)
                {
                    return new Dictionary<string, JObject>(_resources, StringComparer.OrdinalIgnoreCase);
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
                JToken answer;
                int status = 200;
                try
                {
                    answer = Answer(context.Request, ref status);
                }
                catch (Exception e)
                {
                    status = 400;
                    answer = Error("BadRequest", e.Message);
                }
                var bytes = Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private JToken Answer(HttpListenerRequest request, ref int status)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (request.HttpMethod == "POST" && path.Length == 3 && path[1] == "oauth2" && path[2] == "token")
            {
                var form = body.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                    .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");
                if (path[0] != _tenantId || !form.TryGetValue("client_id", out var clientId) || clientId != _clientId
                    || !form.TryGetValue("client_secret", out var secret) || secret != _clientSecret)
                {
                    status = 401;
                    return new JObject { ["error"] = "invalid_client" };
                }
                var token = Guid.NewGuid().ToString("N");
                lock (_tokens)
                {
                    _tokens.Add(token);
                }
                return new JObject { ["token_type"] = "Bearer", ["access_token"] = token };
            }
            var authorization = request.Headers["Authorization"] ?? "";
            lock (_tokens)
            {
                if (!authorization.StartsWith("Bearer ") || !_tokens.Contains(authorization.Substring(7)))
                {
                    status = 401;
                    return Error("AuthenticationFailed", "no valid token");
                }
            }
            if (path[0] != "subscriptions")
            {
                status = 404;
                return Error("NotFound", request.Url.AbsolutePath);
            }
            if (path.Length == 1)
            {
                return new JObject { ["value"] = new JArray(new JObject { ["subscriptionId"] = _subscriptionId }) };
            }
            if (path[1] != _subscriptionId)
            {
                status = 404;
                return Error("SubscriptionNotFound", path[1]);
            }
            if (path.Length == 3 && path[2] == "locations")
            {
                return new JObject { ["value"] = new JArray(_regions.Select(r => new JObject { ["name"] = r })) };
            }
            // providers/Microsoft.Compute/locations/{l}/publishers/{p}/artifacttypes/vmimage/offers/{o}/skus/{s}/versions
            if (path.Length == 15 && path[14] == "versions" && _regions.Contains(path[5], StringComparer.OrdinalIgnoreCase))
            {
                var prefix = string.Join(":", path[7], path[11], path[13]) + ":";
                var versions = _images.Where(i => i.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).Select(i => new JObject { ["name"] = i.Substring(prefix.Length) }).ToList();
                if (versions.Any())
                {
                    return new JArray(versions);
                }
                status = 404;
                return Error("ImageNotFound", string.Join(":", path[7], path[11], path[13]));
            }
            if (VirtualMachineAnswer(request.HttpMethod, path, body, ref status, out var machine))
            {
                return machine;
            }
            if (request.HttpMethod == "PUT" && path.Length >= 4 && path[2].Equals("resourcegroups", StringComparison.OrdinalIgnoreCase))
            {
                var resource = JObject.Parse(body);
                var group = "subscriptions/" + _subscriptionId + "/resourcegroups/" + path[3];
                lock (_resources)
                {
                    if (path.Length > 4 && !_resources.ContainsKey(group))
                    {
                        status = 404;
                        return Error("ResourceGroupNotFound", path[3]);
                    }
                    var key = path.Length > 4 ? group + "/" + string.Join("/", path.Skip(4)) : group;
                    status = _resources.ContainsKey(key) ? 200 : 201;
                    resource["name"] = path.Last();
                    _resources[key] = resource;
                }
                return resource;
            }
            status = 404;
            return Error("NotFound", request.Url.AbsolutePath);
        }

        private static JObject Error(string code, string message)
        {
            return new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } };
        }

        #endregion
    }
}
