using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when a request cannot be carried out as asked.
    /// </summary>
    public class BadRequestException : Exception
    {
        public BadRequestException()
        {
        }

        public BadRequestException(string message)
            : base(message)
        {
        }
    }
}
