using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when a command run on a managed server answers with an error; the message is the
    /// server's error text.
    /// </summary>
    public class HcException : Exception
    {
        public HcException(string message)
            : base(message)
        {
        }
    }
}
