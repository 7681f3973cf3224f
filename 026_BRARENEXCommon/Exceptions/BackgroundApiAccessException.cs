using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when a background API cannot be reached.
    /// </summary>
    public class BackgroundApiAccessException : Exception
    {
        public BackgroundApiAccessException()
        {
        }

        public BackgroundApiAccessException(string message)
            : base(message)
        {
        }
    }
}
