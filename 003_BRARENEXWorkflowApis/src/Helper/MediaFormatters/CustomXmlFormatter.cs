/*
 * Turns outgoing response objects into JSON with Json.NET and writes that JSON to the response
 * stream as UTF-16 bytes. Serialization uses an EncryptionResolver built from a fixed token string
 * and leaves out null-valued properties. CanReadType and CanWriteType accept every type, so this
 * formatter offers itself for any content it is registered for.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


namespace BRARENEX.Workflow.Apis.Helper.MediaFormatters
{
    public class CustomXmlFormatter : MediaTypeFormatterBase
    {
        #region public
         
        #region CustomXmlFormatter
        public CustomXmlFormatter()
        {
        }
        #endregion

        #region CanReadType
        public override bool CanReadType(Type type)
        {
            return true;
        }
        #endregion

        #region CanWriteType
        public override bool CanWriteType(Type type)
        {
            return true;
        }
        #endregion

        #region ReadFromStreamAsync
        public override Task<Object> ReadFromStreamAsync(Type type, Stream stream, HttpContent content, IFormatterLogger formatterLogger)
        {
            return null;
        }
        #endregion

        #region WriteToStreamAsync

        public override Task WriteToStreamAsync(Type type, object value, Stream writeStream, HttpContent content, TransportContext transportContext)
        {
            try
            {
                Encoding unicodeEncoding = Encoding.Unicode;
                // Serializes without indentation, then turns the UTF-8 bytes into Encoding.Unicode
                // (UTF-16 little-endian, no byte order mark from Convert). For example, "{}"
                // becomes the four bytes 7B 00 7D 00.
                var uni = Encoding.Convert(Encoding.UTF8, unicodeEncoding, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings()
                {
                    ContractResolver = new EncryptionResolver("#{Token}"),
                    NullValueHandling = NullValueHandling.Ignore
                })));
                var bytes = uni;
                // The returned task is the stream write itself, so the caller awaits the
                // completion of the write.
                return writeStream.WriteAsync(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // Serialization or conversion errors come back as a faulted task rather than being
                // thrown, so they appear when the caller awaits.
                var failed = new TaskCompletionSource<object>();
                failed.SetException(ex);
                return failed.Task;
            }

            return Task.FromResult(0);
        }
        #endregion

        #endregion
    }
}
