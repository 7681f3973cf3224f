// Stand-in for Amazon S3, the storage the back end's Amazon code (002 AmazonWorkflowExtension, over the AWS SDK with
// the setting AmazonS3ServiceUrl) keeps the cloud OS templates' disk images in. Path-style addresses
// (/bucket/key): a PUT keeps the object's bytes in memory, a HEAD or GET answers its size, date and tag (and, for a
// GET, its bytes), an unknown object answers 404 NoSuchKey as S3 does. Credentials and signatures are not checked.
using System;
using System.Collections.Generic;
using System.IO;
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

        #endregion

        #region Constructor

        /// <summary>
        /// An S3 service answering at the prefix (for example http://127.0.0.1:8097/).
        /// </summary>
        public S3ServiceStandIn(string prefix)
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
                byte[] error = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><Error><Code>NoSuchKey</Code><Message>The specified key does not exist.</Message><Key>" + path + "</Key></Error>");
                response.StatusCode = 404;
                response.ContentType = "application/xml";
                if (request.HttpMethod != "HEAD")
                {
                    response.ContentLength64 = error.Length;
                    response.OutputStream.Write(error, 0, error.Length);
                }
                response.Close();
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

        #endregion

        private class S3StoredObject
        {
            public byte[] Data { get; set; }

            public DateTime LastModified { get; set; }

            public string ETag { get; set; }
        }
    }
}
