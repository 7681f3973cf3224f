using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when what a request would add exists already.
    /// </summary>
    public class ConflictException : Exception
    {
        public ConflictException()
        {
        }

        public ConflictException(string message)
            : base(message)
        {
        }
    }
}
