/*
 * Exception that carries a string error code next to its message; the code stays settable after
 * construction.
 */
using System;

namespace BRARENEX.Workflow.Apis.Helper.Exceptions
{
    public class SystemLevelException : Exception
    {
        public SystemLevelException(String msg, string errorCode)
            : base(msg)
        {
            ErrorCode = errorCode;
        }

        public String ErrorCode { get; set; }
    }
}
