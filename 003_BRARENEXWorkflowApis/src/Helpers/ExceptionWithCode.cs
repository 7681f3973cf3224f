using BRARENEX.Common.Exceptions;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// A refused request with the error code that tells the caller why; answered as a bad request
    /// (the controllers' exception filter) with its message.
    /// </summary>
    public class ExceptionWithCode : BadRequestException
    {
        public ExceptionWithCode(string message, string code) : base(message)
        {
            Code = code;
        }

        public string Code { get; }
    }
}
