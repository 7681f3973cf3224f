using System.Collections.Generic;
using System.Net;

namespace BRARENEX.Workflow.Apis.Models.AutoSignup
{
    /// <summary>
    /// An answer of the auto sign-up routes: its status and its content.
    /// </summary>
    public class GenericResponse
    {
        public Status status { get; set; }

        public OutputContent content { get; set; }
    }

    public class Status
    {
        public HttpStatusCode code { get; set; }

        public string message { get; set; }
    }

    /// <summary>
    /// The content of an answer: a message, or data.
    /// </summary>
    public class OutputContent
    {
        public string message { get; set; }

        public object data { get; set; }
    }

    /// <summary>
    /// One page of a collection: how many there are in all, where the page starts, its size, its items.
    /// </summary>
    public class GenericCollection
    {
        public int collectionTotal { get; set; }

        public int collectionOffset { get; set; }

        public int collectionSize { get; set; }

        public IEnumerable<object> collectionItems { get; set; }
    }

    /// <summary>
    /// The key of a conditional API token.
    /// </summary>
    public class GenericIdResult
    {
        public string conditionalApiKey { get; set; }
    }

    /// <summary>
    /// Which conditional API tokens to list: from which offset.
    /// </summary>
    public class ConditionalApiTokenSearchDto
    {
        public int Offset { get; set; }
    }
}
