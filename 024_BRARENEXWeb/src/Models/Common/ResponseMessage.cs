using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Models.Common
{
    /// <summary>
    /// The outcome of a request to the back end and its message (the back end's, or the reason it refused).
    /// </summary>
    public class ResponseMessage
    {
        public ResultType Type { get; set; }

        public string Message { get; set; }
    }
}
