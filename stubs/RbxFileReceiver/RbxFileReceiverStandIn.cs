// Stand-in for the backup file receiver: the HTTP service (JSON in and out) that a server backup (the back end's
// RbxBackupTransaction) posts to at its appSettings RbxFileReceiverUrl. "upload" takes a folder of this machine
// (SourcePath; operation UploadSelectedDirectory, named in the body and in the operationType header) to keep in a
// bucket under a name: its files are copied into the receiver's folder as <bucket>/<name>/<token>/ (zipped into
// <token>.zip when ZipFiles is set), and it answers the token and the bytes kept; a folder that is not there is kept
// empty. "dns-details" and "application-info" take a website's DNS details or application info and keep them, with
// the write address the backup names (UploadUrl), as <kind>/<token>.json, answering the token. Another operation or
// route, or a body that is not JSON, is refused with its reason (Result.HasError, ErrorMessage).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Stubs.RbxFileReceiver
{
    public class RbxFileReceiverStandIn
    {
        #region Class Variables

        private const string UploadSelectedDirectory = "UploadSelectedDirectory";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        #endregion

        #region Constructor

        /// <summary>
        /// A receiver answering at the prefix (for example http://127.0.0.1:8105/) that keeps what it is sent in the folder.
        /// </summary>
        public RbxFileReceiverStandIn(string prefix, string folder)
        {
            _listener.Prefixes.Add(prefix);
            _folder = folder;
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            Directory.CreateDirectory(_folder);
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    var context = _listener.GetContext();
                    try
                    {
                        Answer(context.Request, context.Response);
                    }
                    catch (HttpListenerException)
                    {
                        context.Response.Abort();
                    }
                }
            }) { IsBackground = true }.Start();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Answers what the request is received as, or its refusal (400) with the reason.
        /// </summary>
        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            JObject answer;
            try
            {
                answer = Receive(request);
            }
            catch (Exception ex) when (ex is JsonException || ex is IOException || ex is UnauthorizedAccessException)
            {
                answer = Refusal(ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            response.StatusCode = (bool)answer["Result"]["HasError"] ? 400 : 200;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private JObject Receive(HttpListenerRequest request)
        {
            JObject body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = JObject.Parse(reader.ReadToEnd());
            }
            switch (request.HttpMethod + " " + request.Url.AbsolutePath.Trim('/'))
            {
                case "POST upload":
                    return Upload(body, request.Headers["operationType"]);
                case "POST dns-details":
                    return new JObject { ["Result"] = Result(null), ["DnsToken"] = Keep("dns-details", body) };
                case "POST application-info":
                    return new JObject { ["Result"] = Result(null), ["ApplicationInfoBaseToken"] = Keep("application-info", body) };
                default:
                    return Refusal("The receiver does not serve " + request.HttpMethod + " " + request.Url.AbsolutePath);
            }
        }

        /// <summary>
        /// Keeps the files of the folder sent under its bucket and name, copied or zipped, under a new token.
        /// </summary>
        private JObject Upload(JObject body, string operationType)
        {
            var operation = (string)body["OperationType"];
            if (operation != UploadSelectedDirectory || (operationType != null && operationType != operation))
            {
                return Refusal("The receiver does not do the operation " + (operationType ?? operation));
            }
            var source = ((string)body["SourcePath"] ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            var kept = Path.Combine(_folder, (string)body["BucketName"] ?? string.Empty, (string)body["Name"] ?? string.Empty);
            var token = Guid.NewGuid().ToString("N");
            var target = Path.Combine(kept, token);
            Directory.CreateDirectory(target);
            if (Directory.Exists(source))
            {
                foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    var copy = Path.Combine(target, file.Substring(source.TrimEnd(Path.DirectorySeparatorChar).Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(copy));
                    File.Copy(file, copy);
                }
            }
            long size = Directory.GetFiles(target, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            if ((bool?)body["ZipFiles"] == true)
            {
                ZipFile.CreateFromDirectory(target, target + ".zip");
                Directory.Delete(target, true);
                size = new FileInfo(target + ".zip").Length;
            }
            return new JObject { ["Result"] = Result(null), ["FileToken"] = token, ["FileSize"] = size };
        }

        /// <summary>
        /// Keeps the details sent (their content and the write address named) as JSON under a new token.
        /// </summary>
        private string Keep(string kind, JObject body)
        {
            var token = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(_folder, kind));
            File.WriteAllText(Path.Combine(_folder, kind, token + ".json"),
                new JObject { ["UploadUrl"] = body["UploadUrl"], ["Content"] = body["Content"] }.ToString());
            return token;
        }

        private static JObject Refusal(string reason)
        {
            return new JObject { ["Result"] = Result(reason) };
        }

        private static JObject Result(string errorMessage)
        {
            return new JObject { ["HasError"] = errorMessage != null, ["ErrorMessage"] = errorMessage };
        }

        #endregion
    }
}
