using System.Net;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;

namespace BRARENEX.Workflow.Apis.Exceptions
{
    /// <summary>
    /// A business rule refused the request (a licence, a taken name, a value out of range); the message says which.
    /// </summary>
    public class HCBusinessRuleException : HCException
    {
        public HCBusinessRuleException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The request names something invalid (an unknown server, a server of another pool).
    /// </summary>
    public class HCValidationException : HCException
    {
        public HCValidationException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// What the request names does not exist.
    /// </summary>
    public class HCNotFoundException : HCException
    {
        public HCNotFoundException(string message) : base(message)
        {
        }
    }
}
