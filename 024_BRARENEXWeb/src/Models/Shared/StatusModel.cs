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
    }
}
