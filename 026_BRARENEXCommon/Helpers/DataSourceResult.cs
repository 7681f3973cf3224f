using System.Collections;
using System.Net;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// A page of data for a grid, with the outcome of the request that produced it.
    /// </summary>
    public class DataSourceResult
    {
        public bool Success { get; set; }

        public HttpStatusCode Code { get; set; }

        public IEnumerable Data { get; set; }

        public int Total { get; set; }

        public IEnumerable AggregateResults { get; set; }

        public object Errors { get; set; }

        public string Exception { get; set; }

        public string Status { get; set; }

        public string Attachment { get; set; }

        public bool IsAttachmentJob { get; set; }

        public byte[] ByteArray { get; set; }
    }
}
