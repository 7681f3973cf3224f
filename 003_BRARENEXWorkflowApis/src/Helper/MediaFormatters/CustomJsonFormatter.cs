/*
 * Reads and writes Web API bodies as JSON with Newtonsoft.Json for the application/json and
 * text/json media types. Reading deserializes the body straight into the requested type. Writing
 * first passes the value through the base class's FormateResponse, so a DataSourceResult is
 * reshaped before it is serialized. Both directions do their work on a task started through
 * Task.Factory, and writing produces indented output that leaves out null-valued properties.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Helper.MediaFormatters
{
    public class CustomJsonFormatter : MediaTypeFormatterBase
    {
        public CustomJsonFormatter()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/json"));
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("text/json"));
        }

        /// <summary>
        /// Returning true for every type means this formatter takes any model whose content type
        /// matches.
        /// </summary>
        public override bool CanReadType(Type type)
        {
            return true;
        }

        public override bool CanWriteType(Type type)
        {
            return true;
        }

        public override Task<object> ReadFromStreamAsync(
            Type type, Stream stream, HttpContent content,
            System.Net.Http.Formatting.IFormatterLogger formatterLogger)
        {
            return Task<object>.Factory.StartNew(() =>
            {
                // Disposing the reader also disposes the request stream it wraps, because no
                // leave-open flag is passed here.
                using (var streamReader = new StreamReader(stream))
                {
                    using (var jsonTextReader = new JsonTextReader(streamReader))
                    {
                        JsonSerializer jsonSerializer = new JsonSerializer
                        {
                            Formatting = Formatting.Indented,
                            NullValueHandling = NullValueHandling.Ignore,
                        };
                        
                        return jsonSerializer.Deserialize(jsonTextReader, type);
                    }
                }
            });
        }

        public override Task WriteToStreamAsync(
            Type type, object value,
            Stream writeStream, HttpContent content,
            TransportContext transportContext)
        {
            return Task.Factory.StartNew(() =>
            {
                value = FormateResponse(type, value);
                // The response stream belongs to the host, so it is left open.
                using (var streamWriter = new StreamWriter(writeStream, new System.Text.UTF8Encoding(false), 1024, true))
                {
                    // Disposing the JSON writer closes the StreamWriter, which flushes it, while
                    // the leave-open flag above keeps writeStream itself open.
                    using (var jsonTextWriter = new JsonTextWriter(streamWriter))
                    {
                        JsonSerializer jsonSerializer = new JsonSerializer
                        {
                            Formatting = Formatting.Indented,
                            NullValueHandling = NullValueHandling.Ignore,
                        };

                        // With NullValueHandling.Ignore, a null Exception on a reshaped result is
                        // omitted from the JSON rather than written as null.
                        jsonSerializer.Serialize(jsonTextWriter, value);
                    }
                }
            });
        }
    }
}
