// Stand-in for Amazon EventBridge Scheduler: the HTTP service the back end's AwsQueueManager keeps the Skype response
// queues' schedulers at (POST, PUT and DELETE /schedules/{name}; a JSON body naming the target SQS queue's ARN, the
// queue it sent to before a rename, the product and subscription). It keeps the schedules in memory: one of a name
// taken is refused (409), a change or a delete of one it does not keep is refused (404).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.AmazonScheduler
{
    public class AmazonSchedulerStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, JObject> _schedules = new Dictionary<string, JObject>();

        #endregion

        #region Constructor

        /// <summary>
        /// A scheduler answering at the prefix (for example http://127.0.0.1:8102/).
        /// </summary>
        public AmazonSchedulerStandIn(string prefix)
        {
            _listener.Prefixes.Add(prefix);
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
        /// The ARN of the queue the schedule of that name sends to, or null when there is none.
        /// </summary>
        public string TargetOf(string name)
        {
            lock (_schedules)
            {
                JObject schedule;
                return _schedules.TryGetValue(name, out schedule) ? (string)schedule["Target"]?["Arn"] : null;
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
                    context.Response.StatusCode = Answer(context.Request);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        private int Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath.Trim('/');
            if (!path.StartsWith("schedules/", StringComparison.Ordinal))
            {
                return 404;
            }
            string name = Uri.UnescapeDataString(path.Substring("schedules/".Length));
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            lock (_schedules)
            {
                bool kept = _schedules.ContainsKey(name);
                switch (request.HttpMethod)
                {
                    case "POST":
                        if (kept) return 409;
                        _schedules[name] = JObject.Parse(body);
                        return 200;
                    case "PUT":
                        if (!kept) return 404;
                        _schedules[name] = JObject.Parse(body);
                        return 200;
                    case "DELETE":
                        if (!kept) return 404;
                        _schedules.Remove(name);
                        return 200;
                    default:
                        return 405;
                }
            }
        }

        #endregion
    }
}
