using System;
using BRARENEX.Common.Constants.Error;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Core.Models
{
    /// <summary>
    /// The result of a call to the back end as a page reads it: Code is ErrorCodes.Error when it was refused or failed
    /// (Message says why, Exception holds what was thrown), else ErrorCodes.NonErrorCode, with the Data it answered.
    /// </summary>
    public class ServiceResult<T>
    {
        public string Code { get; set; } = ErrorCodes.NonErrorCode;

        public string Message { get; set; }

        public Exception Exception { get; set; }

        public T Data { get; set; }

        /// <summary>
        /// The result of a status the back end answered: an error with its message unless it succeeded.
        /// </summary>
        public static implicit operator ServiceResult<T>(StatusModel status)
        {
            return new ServiceResult<T>
            {
                Code = status != null && status.IsSuccess ? ErrorCodes.NonErrorCode : ErrorCodes.Error,
                Message = status?.ErrorDesc ?? status?.ErrorCode
            };
        }
    }
}
