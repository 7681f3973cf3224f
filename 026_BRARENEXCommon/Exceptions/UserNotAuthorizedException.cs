using System;

namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// Raised when the caller has no rights on the data a request reaches.
    /// </summary>
    public class UserNotAuthorizedException : Exception
    {
        public UserNotAuthorizedException(string message)
            : base(message)
        {
        }
    }
}
