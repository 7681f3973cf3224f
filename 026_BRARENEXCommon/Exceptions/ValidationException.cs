using System;
using System.Collections.Generic;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when the data of a request does not pass the checks made on it; the message joins
    /// the messages of the checks that failed.
    /// </summary>
    public class ValidationException : Exception
    {
        public ValidationException(string errorCode, IEnumerable<string> messages)
            : base(string.Join(" ", messages ?? new string[0]))
        {
            ErrorCode = errorCode;
            Messages = new List<string>(messages ?? new string[0]);
        }

        public string ErrorCode { get; private set; }

        public IList<string> Messages { get; private set; }
    }
}
