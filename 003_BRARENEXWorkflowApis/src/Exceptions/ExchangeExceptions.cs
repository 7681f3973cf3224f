using System;

namespace BRARENEX.Workflow.Apis.Exceptions
{
    /// <summary>
    /// The Exchange agent of a server could not be reached.
    /// </summary>
    public class ExchangeConnectionFailedException : Exception
    {
        public ExchangeConnectionFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The Exchange agent was reached but failed the command it was given.
    /// </summary>
    public class ExchangeInvokeCommandException : Exception
    {
        public ExchangeInvokeCommandException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
