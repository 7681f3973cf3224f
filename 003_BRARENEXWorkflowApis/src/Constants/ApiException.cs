using System;

namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// An action's refusal of a request: its kind and the message the caller is answered with
    /// (by the controllers' exception filter).
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(ExceptionType type)
            : this(type, type.ToString())
        {
        }

        public ApiException(ExceptionType type, string message)
            : base(message)
        {
            Type = type;
        }

        public ExceptionType Type { get; private set; }
    }
}
