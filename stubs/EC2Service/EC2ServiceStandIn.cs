// Stand-in for Amazon EC2, the compute service the back end's Amazon virtual machines are made in (002 AmazonEC2Helpers,
// over the AWS SDK with the setting AmazonEC2ServiceUrl): the EC2 query interface (form-encoded POST, Action=…, XML
// answers). It keeps in memory the instances it launches (image, type, name tag, addresses, state, user data, console
// log) and the images taken of them, and answers DescribeRegions, RunInstances (once a client token), DescribeInstances,
// StartInstances, StopInstances, TerminateInstances, ModifyInstanceAttribute (instance type), CreateTags, GetConsoleOutput,
// CreateImage and DeregisterImage. A state change settles at the next look, as EC2's do (pending → running, stopping →
// stopped, shutting-down → terminated). A request signed with another access key id than the account's (the
// constructor's) answers 401 AuthFailure; the signature itself is not checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

namespace BRARENEX.Stubs.EC2Service
{
    public class EC2ServiceStandIn
    {
        #region Class Variables

        private const string Namespace = "http://ec2.amazonaws.com/doc/2016-11-15/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly Dictionary<string, EC2Instance> _instances = new Dictionary<string, EC2Instance>();
        private readonly Dictionary<string, string> _images = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _clientTokens = new Dictionary<string, string>();
        private readonly string _accessKeyId;
        private readonly string _region;
        private int _next;

        #endregion

        #region Constructor

        /// <summary>
        /// An EC2 service answering at the prefix (for example http://127.0.0.1:8099/) for the account
        /// of the access key id, in the region.
        /// </summary>
        public EC2ServiceStandIn(string prefix, string accessKeyId = "brarenex", string region = "us-east-1")
        {
            _listener.Prefixes.Add(prefix);
            _accessKeyId = accessKeyId;
            _region = region;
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
        /// The state of the instance (pending, running, …) as it stands, without settling it; null
        /// when there is no such instance.
        /// </summary>
        public string StateOf(string instanceId)
        {
            lock (_lock)
            {
                return _instances.TryGetValue(instanceId, out var instance) ? instance.State : null;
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
                    Answer(context);
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string authorization = request.Headers["Authorization"];
            if (authorization == null || !authorization.Contains("Credential=" + _accessKeyId + "/"))
            {
                Error(context.Response, 401, "AuthFailure", "AWS was not able to validate the provided access credentials");
                return;
            }
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var form = body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split(new[] { '=' }, 2))
                .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : string.Empty);
            if (!string.IsNullOrEmpty(request.Url.Query))
            {
                foreach (var p in request.Url.Query.TrimStart('?').Split('&').Select(p => p.Split(new[] { '=' }, 2)))
                {
                    form[WebUtility.UrlDecode(p[0])] = p.Length > 1 ? WebUtility.UrlDecode(p[1]) : string.Empty;
                }
            }
            string action = Value(form, "Action");
            string result;
            lock (_lock)
            {
                result = Act(action, form, out int status, out string code);
                if (code != null)
                {
                    Error(context.Response, status, code, result);
                    return;
                }
            }
            byte[] xml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><" + action + "Response xmlns=\"" + Namespace + "\"><requestId>"
                + Guid.NewGuid() + "</requestId>" + result + "</" + action + "Response>");
            context.Response.StatusCode = 200;
            context.Response.ContentType = "text/xml;charset=UTF-8";
            context.Response.ContentLength64 = xml.Length;
            context.Response.OutputStream.Write(xml, 0, xml.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Does the action; its answer's XML, or (with an error code) the error's message.
        /// </summary>
        private string Act(string action, Dictionary<string, string> form, out int status, out string code)
        {
            status = 400;
            code = null;
            var ids = List(form, "InstanceId");
            EC2Instance instance;
            switch (action)
            {
                case "DescribeRegions":
                    return "<regionInfo><item><regionName>" + _region + "</regionName><regionEndpoint>ec2." + _region + ".amazonaws.com</regionEndpoint></item></regionInfo>";

                case "RunInstances":
                    string imageId = Value(form, "ImageId");
                    if (string.IsNullOrEmpty(imageId))
                    {
                        code = "MissingParameter";
                        return "The request must contain the parameter ImageId";
                    }
                    if (!imageId.StartsWith("ami-", StringComparison.Ordinal))
                    {
                        code = "InvalidAMIID.Malformed";
                        return "Invalid id: \"" + imageId + "\" (expecting \"ami-...\")";
                    }
                    string token = Value(form, "ClientToken");
                    if (string.IsNullOrEmpty(token) || !_clientTokens.TryGetValue(token, out string instanceId))
                    {
                        _next++;
                        instance = new EC2Instance
                        {
                            InstanceId = "i-" + _next.ToString("x17"),
                            ReservationId = "r-" + _next.ToString("x17"),
                            ImageId = imageId,
                            InstanceType = Value(form, "InstanceType") ?? "m1.small",
                            PrivateIp = "10.0.0." + (_next % 250 + 4),
                            PublicIp = "203.0.113." + (_next % 250 + 4),
                            UserData = Value(form, "UserData"),
                            LaunchTime = DateTime.UtcNow,
                            State = "pending"
                        };
                        instance.Log.AppendLine(instance.LaunchTime.ToString("s") + " " + instance.InstanceId + " launched from " + imageId);
                        _instances[instance.InstanceId] = instance;
                        if (!string.IsNullOrEmpty(token))
                        {
                            _clientTokens[token] = instance.InstanceId;
                        }
                    }
                    else
                    {
                        instance = _instances[instanceId];
                    }
                    return "<reservationId>" + instance.ReservationId + "</reservationId><ownerId>" + Escape(_accessKeyId) + "</ownerId><groupSet/><instancesSet><item>"
                           + InstanceXml(instance) + "</item></instancesSet>";

                case "DescribeInstances":
                    var found = new StringBuilder();
                    foreach (var described in _instances.Values.Where(i => ids.Count == 0 || ids.Contains(i.InstanceId)))
                    {
                        Settle(described);
                        found.Append("<item><reservationId>" + described.ReservationId + "</reservationId><ownerId>" + Escape(_accessKeyId)
                                     + "</ownerId><groupSet/><instancesSet><item>" + InstanceXml(described) + "</item></instancesSet></item>");
                    }
                    var unknown = ids.FirstOrDefault(id => !_instances.ContainsKey(id));
                    if (unknown != null)
                    {
                        code = "InvalidInstanceID.NotFound";
                        return "The instance ID '" + unknown + "' does not exist";
                    }
                    return "<reservationSet>" + found + "</reservationSet>";

                case "StartInstances":
                    return Change(ids, "pending", i => i.State == "stopped" || i.State == "stopping", out code);

                case "StopInstances":
                    return Change(ids, "stopping", i => i.State == "running" || i.State == "pending", out code);

                case "TerminateInstances":
                    return Change(ids, "shutting-down", i => i.State != "terminated", out code);

                case "ModifyInstanceAttribute":
                case "GetConsoleOutput":
                case "CreateImage":
                    string id = Value(form, "InstanceId");
                    if (id == null || !_instances.TryGetValue(id, out instance) || instance.State == "terminated")
                    {
                        code = "InvalidInstanceID.NotFound";
                        return "The instance ID '" + id + "' does not exist";
                    }
                    if (action == "GetConsoleOutput")
                    {
                        return "<instanceId>" + id + "</instanceId><timestamp>" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")
                               + "</timestamp><output>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(instance.Log.ToString())) + "</output>";
                    }
                    if (action == "CreateImage")
                    {
                        _next++;
                        string image = "ami-" + _next.ToString("x17");
                        _images[image] = Value(form, "Name");
                        instance.Log.AppendLine(DateTime.UtcNow.ToString("s") + " image " + image + " taken");
                        return "<imageId>" + image + "</imageId>";
                    }
                    string type = Value(form, "InstanceType.Value") ?? Value(form, "InstanceType");
                    if (!string.IsNullOrEmpty(type))
                    {
                        instance.InstanceType = type;
                    }
                    return "<return>true</return>";

                case "CreateTags":
                    var resources = List(form, "ResourceId");
                    var missing = resources.FirstOrDefault(r => !_instances.ContainsKey(r));
                    if (missing != null)
                    {
                        code = "InvalidID";
                        return "The ID '" + missing + "' is not valid";
                    }
                    for (int n = 1; form.ContainsKey("Tag." + n + ".Key"); n++)
                    {
                        foreach (var resource in resources)
                        {
                            _instances[resource].Tags[form["Tag." + n + ".Key"]] = Value(form, "Tag." + n + ".Value") ?? string.Empty;
                        }
                    }
                    return "<return>true</return>";

                case "DeregisterImage":
                    string imageToRemove = Value(form, "ImageId");
                    if (imageToRemove == null || !_images.Remove(imageToRemove))
                    {
                        code = "InvalidAMIID.NotFound";
                        return "The image id '[" + imageToRemove + "]' does not exist";
                    }
                    return "<return>true</return>";

                default:
                    code = "InvalidAction";
                    return "The action " + action + " is not valid for this web service.";
            }
        }

        /// <summary>
        /// Moves the instances that may make the change to the new state; the instances' previous
        /// and current states.
        /// </summary>
        private string Change(List<string> ids, string newState, Func<EC2Instance, bool> may, out string code)
        {
            code = null;
            var unknown = ids.FirstOrDefault(id => !_instances.ContainsKey(id));
            if (unknown != null)
            {
                code = "InvalidInstanceID.NotFound";
                return "The instance ID '" + unknown + "' does not exist";
            }
            var changed = new StringBuilder();
            foreach (var instance in ids.Select(id => _instances[id]))
            {
                Settle(instance);
                string previous = instance.State;
                if (may(instance))
                {
                    instance.State = newState;
                    instance.Log.AppendLine(DateTime.UtcNow.ToString("s") + " " + previous + " -> " + newState);
                }
                changed.Append("<item><instanceId>" + instance.InstanceId + "</instanceId><currentState>" + StateXml(instance.State)
                               + "</currentState><previousState>" + StateXml(previous) + "</previousState></item>");
            }
            return "<instancesSet>" + changed + "</instancesSet>";
        }

        /// <summary>
        /// A state change in progress is over by the next look at the instance.
        /// </summary>
        private static void Settle(EC2Instance instance)
        {
            string settled = instance.State == "pending" ? "running" : instance.State == "stopping" ? "stopped" : instance.State == "shutting-down" ? "terminated" : null;
            if (settled != null)
            {
                instance.Log.AppendLine(DateTime.UtcNow.ToString("s") + " " + instance.State + " -> " + settled);
                instance.State = settled;
            }
        }

        private static string InstanceXml(EC2Instance instance)
        {
            var tags = string.Concat(instance.Tags.Select(t => "<item><key>" + Escape(t.Key) + "</key><value>" + Escape(t.Value) + "</value></item>"));
            bool hasAddresses = instance.State != "terminated";
            return "<instanceId>" + instance.InstanceId + "</instanceId><imageId>" + Escape(instance.ImageId) + "</imageId><instanceState>" + StateXml(instance.State)
                   + "</instanceState><instanceType>" + Escape(instance.InstanceType) + "</instanceType><launchTime>" + instance.LaunchTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")
                   + "</launchTime>" + (hasAddresses ? "<privateIpAddress>" + instance.PrivateIp + "</privateIpAddress>" : string.Empty)
                   + (hasAddresses && instance.State != "stopped" ? "<ipAddress>" + instance.PublicIp + "</ipAddress>" : string.Empty)
                   + "<tagSet>" + tags + "</tagSet>";
        }

        private static string StateXml(string state)
        {
            int code = state == "pending" ? 0 : state == "running" ? 16 : state == "shutting-down" ? 32 : state == "terminated" ? 48 : state == "stopping" ? 64 : 80;
            return "<code>" + code + "</code><name>" + state + "</name>";
        }

        private static string Value(Dictionary<string, string> form, string name)
        {
            return form.TryGetValue(name, out string value) ? value : null;
        }

        /// <summary>
        /// The values of a list parameter (Name.1, Name.2, …).
        /// </summary>
        private static List<string> List(Dictionary<string, string> form, string name)
        {
            var values = new List<string>();
            for (int n = 1; form.TryGetValue(name + "." + n, out string value); n++)
            {
                values.Add(value);
            }
            return values;
        }

        private static string Escape(string text)
        {
            return SecurityElement.Escape(text ?? string.Empty);
        }

        private static void Error(HttpListenerResponse response, int status, string code, string message)
        {
            byte[] error = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Response><Errors><Error><Code>" + code + "</Code><Message>"
                                                  + Escape(message) + "</Message></Error></Errors><RequestID>" + Guid.NewGuid() + "</RequestID></Response>");
            response.StatusCode = status;
            response.ContentType = "text/xml;charset=UTF-8";
            response.ContentLength64 = error.Length;
            response.OutputStream.Write(error, 0, error.Length);
            response.Close();
        }

        #endregion

        private class EC2Instance
        {
            public string InstanceId { get; set; }

            public string ReservationId { get; set; }

            public string ImageId { get; set; }

            public string InstanceType { get; set; }

            public string PrivateIp { get; set; }

            public string PublicIp { get; set; }

            public string UserData { get; set; }

            public DateTime LaunchTime { get; set; }

            public string State { get; set; }

            public Dictionary<string, string> Tags { get; } = new Dictionary<string, string>();

            public StringBuilder Log { get; } = new StringBuilder();
        }
    }
}
