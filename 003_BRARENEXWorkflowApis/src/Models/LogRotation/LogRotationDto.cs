/*
 * Data carrier for a log rotation setup, with its limits, schedule fields and last run time, on
 * top of the shared StatusDto base. It holds no logic.
 */
using System.Web;

using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.LogRotation
{
    /// <summary>
    /// No validation attributes here, so every int accepts any value, zero and negatives included,
    /// and the strings may be null.
    /// </summary>
    public class LogRotationDto : StatusDto
    {
        public int LogRotationId { get; set; }

        public int OwnerId { get; set; }

        public string ConditionType { get; set; }

        public string ActionType { get; set; }

        public int SizeLimit { get; set; }

        public int DaysLimit { get; set; }

        public int FileCountLimit { get; set; }

        public int AddedBy { get; set; }

        public int ModifiedBy { get; set; }

        /// <summary>
        /// The server whose websites' logs are rotated and how (see LogRotation).
        /// </summary>
        public int ServerId { get; set; }
        /// <summary>
        /// These fields sit alongside the size, day and file count limits above without any link
        /// between them in this class.
        /// </summary>
        public bool Active { get; set; }
        public int MaxLogAge { get; set; }
        public int MaxLogSizeMb { get; set; }
        public bool HasRemoteLogging { get; set; }
        public bool AutomaticChecked { get; set; }
        public int AutomaticHour { get; set; }
        public int AutomaticMinutes { get; set; }
        /// <summary>
        /// Nullable, so null means no run time is set.
        /// </summary>
        public System.DateTimeOffset? LastLogRotationRun { get; set; }
    }
}
