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

        /// <summary>
        /// An error of the given kind, raised while handling another.
        /// </summary>
        public HcException(HCExceptionType type, string message, Exception innerException)
            : base(message, innerException)
        {
            Type = type;
        }

        public HCExceptionType Type { get; private set; }
    }

    /// <summary>
    /// Kind of an HcException.
    /// </summary>
    public enum HCExceptionType
    {
        Unknown
    }
}
