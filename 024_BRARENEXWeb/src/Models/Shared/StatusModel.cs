using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// Base status for view models; ViolationReport holds resource quantity violations.
    /// </summary>
    public class StatusModel : PropertyMessageModel
    {
        public bool IsSuccess { get; set; }

        public string ErrorDetails { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorDesc { get; set; }

        /// <summary>
        /// Flags read by views to control showing error and status output.
        /// </summary>
        public bool ViewErrorMessage { get; set; }

        public bool DisableStatus { get; set; }

        /// <summary>
        /// Whether the page offers a way back to the previous one.
        /// </summary>
        public bool IsBack { get; set; }

        public ResourceQtyViolationReportModel ViolationReport { get; set; }

        /// <summary>
        /// Sets this model's status from another: its success flag, error code, description and
        /// details are copied onto this one (e.g. Status = StatusModel.ErrorStatus("VM_NOT_FOUND")).
        /// Write-only, so serializers leave it out; ignored when reading too (the back end's Status is a text).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public StatusModel Status
        {
            set
            {
                IsSuccess = value != null && value.IsSuccess;
                ErrorCode = value == null ? null : value.ErrorCode;
                ErrorDesc = value == null ? null : value.ErrorDesc;
                ErrorDetails = value == null ? null : value.ErrorDetails;
            }
        }

        /// <summary>
        /// The outcome's messages, as a page lists them: none when it succeeded, else its reason.
        /// </summary>
        public System.Collections.Generic.List<string> ToList()
        {
            var messages = new System.Collections.Generic.List<string>();
            if (!IsSuccess)
            {
                messages.Add(ErrorDesc ?? ErrorCode ?? ErrorDetails ?? string.Empty);
            }
            return messages;
        }

        /// <summary>
        /// A failed status carrying the given error code.
        /// </summary>
        public static StatusModel ErrorStatus(string errorCode)
        {
            return new StatusModel { IsSuccess = false, ErrorCode = errorCode };
        }
    
        /// <summary>
        /// The session of the caller the answer was made for.
        /// </summary>
        public string SessionGuid { get; set; }
    }
}
