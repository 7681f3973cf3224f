// Stand-in for Amazon S3, the storage the back end's Amazon code (002 AmazonWorkflowExtension and AmazonOperation,
// over the AWS SDK with the setting AmazonS3ServiceUrl) keeps the cloud OS templates' disk images in and checks an
// account's keys against. Path-style addresses (/bucket/key): a PUT keeps the object's bytes in memory, a HEAD or GET
// answers its size, date and tag (and, for a GET, its bytes), an unknown object answers 404 NoSuchKey, and a GET of
// "/" lists the buckets the objects are in, as S3 does. A signed request whose access key id is not the account's
// (the constructor's) answers 403 InvalidAccessKeyId; the signature itself is not checked, and an unsigned request
// (a file put there by hand) is taken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace BRARENEX.Stubs.S3Service
{
    public class S3ServiceStandIn
    {
        #region Class Variables

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private readonly Dictionary<string, S3StoredObject> _objects = new Dictionary<string, S3StoredObject>();
        private readonly string _accessKeyId;

        #endregion

        #region Constructor

        /// <summary>
        /// An S3 service answering at the prefix (for example http://127.0.0.1:8097/) for the account
        /// of the access key id.
        /// </summary>
        public S3ServiceStandIn(string prefix, string accessKeyId = "brarenex")
        {
            _listener.Prefixes.Add(prefix);
            _accessKeyId = accessKeyId;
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

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath.TrimStart('/'));
            S3StoredObject stored;
            string authorization = request.Headers["Authorization"];
            if (authorization != null && !authorization.Contains("Credential=" + _accessKeyId + "/"))
            {
                Error(request, response, 403, "InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records.");
                return;
            }
            if (request.HttpMethod == "GET" && path.Length == 0)
            {
                var buckets = new StringBuilder();
                lock (_lock)
                {
                    foreach (var bucket in _objects.Keys.Select(k => k.Split('/')[0]).Distinct())
                    {
                        buckets.Append("<Bucket><Name>" + bucket + "</Name><CreationDate>" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ") + "</CreationDate></Bucket>");
                    }
                }
                byte[] list = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ListAllMyBucketsResult xmlns=\"http://s3.amazonaws.com/doc/2006-03-01/\"><Owner><ID>" + _accessKeyId + "</ID><DisplayName>" + _accessKeyId + "</DisplayName></Owner><Buckets>" + buckets + "</Buckets></ListAllMyBucketsResult>");
                response.StatusCode = 200;
                response.ContentType = "application/xml";
                response.ContentLength64 = list.Length;
                response.OutputStream.Write(list, 0, list.Length);
                response.Close();
                return;
            }
            if (request.HttpMethod == "PUT")
            {
                using (var body = new MemoryStream())
                {
                    request.InputStream.CopyTo(body);
                    stored = new S3StoredObject { Data = body.ToArray(), LastModified = DateTime.UtcNow };
                }
                using (var md5 = MD5.Create())
                {
                    stored.ETag = "\"" + BitConverter.ToString(md5.ComputeHash(stored.Data)).Replace("-", "").ToLowerInvariant() + "\"";
                }
                lock (_lock)
                {
                    _objects[path] = stored;
                }
                response.Headers["ETag"] = stored.ETag;
                response.StatusCode = 200;
                response.Close();
                return;
            }
            lock (_lock)
            {
                _objects.TryGetValue(path, out stored);
            }
            if (stored == null)
            {
                Error(request, response, 404, "NoSuchKey", "The specified key does not exist.");
                return;
            }
            response.StatusCode = 200;
            response.ContentType = "application/octet-stream";
            response.Headers["ETag"] = stored.ETag;
            response.Headers["Last-Modified"] = stored.LastModified.ToString("R");
            response.ContentLength64 = stored.Data.Length;
            if (request.HttpMethod == "GET")
            {
                response.OutputStream.Write(stored.Data, 0, stored.Data.Length);
            }
            response.Close();
        }

        private static void Error(HttpListenerRequest request, HttpListenerResponse response, int status, string code, string message)
        {
            byte[] error = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>" + code + "</Code><Message>" + message + "</Message></Error>");
            response.StatusCode = status;
            response.ContentType = "application/xml";
            if (request.HttpMethod != "HEAD")
            {
                response.ContentLength64 = error.Length;
                response.OutputStream.Write(error, 0, error.Length);
            }
            response.Close();
        }

        #endregion

        private class S3StoredObject
        {
            public byte[] Data { get; set; }

            public DateTime LastModified { get; set; }

            public string ETag { get; set; }
        }
    }
}
