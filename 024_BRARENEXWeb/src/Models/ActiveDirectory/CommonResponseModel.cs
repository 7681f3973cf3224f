using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    /// <summary>
    /// The outcome of a change asked of the back end, as a form shows it: done or not, the reason, and
    /// for a refusal of the form's fields, each field's errors.
    /// </summary>
    public class CommonResponseModel
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public bool IsFormValidationErrorResult { get; set; }
        public Dictionary<string, string> Errors { get; set; }

        /// <summary>
        /// The outcome of a status call: a refusal of the input (400, Bad Request) is a form validation
        /// error, its reason the form's error.
        /// </summary>
        public static CommonResponseModel From(StatusModel status)
        {
            var response = new CommonResponseModel { Status = status != null && status.IsSuccess, Message = status?.ErrorDesc ?? status?.ErrorCode };
            if (!response.Status && status?.ErrorCode == "BadRequest")
            {
                response.IsFormValidationErrorResult = true;
                response.Errors = new Dictionary<string, string> { { string.Empty, response.Message } };
            }
            return response;
        }
    }
}
