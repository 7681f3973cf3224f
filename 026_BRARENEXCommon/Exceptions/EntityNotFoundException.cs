using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when the record a request names does not exist.
    /// </summary>
    public class EntityNotFoundException : Exception
    {
        public EntityNotFoundException(string message)
            : base(message)
        {
        }
    }
}
