using System;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// A back-end call the back end refused, with its error code.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
