using System.Web;

using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.LogRotation
{
    public class LogRotationDto : StatusDto
    {
        public int LogRotationId { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Stored as free text; nothing here limits it to a set of values.
        /// </summary>
        public string ConditionType { get; set; }

        public string ActionType { get; set; }

        /// <summary>
        /// The limits are plain ints with no validation, so 0 or negative values pass through
        /// unchecked.
        /// </summary>
        public int SizeLimit { get; set; }

        public int DaysLimit { get; set; }

        public int FileCountLimit { get; set; }

        public int AddedBy { get; set; }

        public int ModifiedBy { get; set; }
    }
}
