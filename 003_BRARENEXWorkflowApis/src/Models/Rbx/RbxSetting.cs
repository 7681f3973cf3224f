using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// A server's stored backup setting: the settings, the name of its backup session (job) on
    /// the managed server and when it was last backed up.
    /// </summary>
    public class RbxSetting : RbxSettingsDto
    {
        public string SessionName { get; set; }

        public DateTime? LastBackupDate { get; set; }

        /// <summary>
        /// The last backup's job (its log read by GetRbxLoggingDetails).
        /// </summary>
        public Guid? LastJobId { get; set; }
    }

    /// <summary>
    /// A stored setting with what its managed server tells of itself.
    /// </summary>
    public class RbxSettingEx : RbxSetting
    {
        public string ManagedServerHostName { get; set; }

        public string ManagedServerIpAddress { get; set; }

        public string ManagedServerOperatingSystem { get; set; }

        /// <summary>
        /// Free disk space of the managed server in GB (null when it was not asked).
        /// </summary>
        public double? ManagedServerFreeSpace { get; set; }

        public string ManagedServerFreeSpaceToString =>
            ManagedServerFreeSpace == null ? string.Empty : string.Format("{0:0.##} GB", ManagedServerFreeSpace.Value);
    }

    /// <summary>
    /// One entry of a backup or rebuild job's log; a job's summary entry (IsSummary) carries its
    /// details in LogDetails.
    /// </summary>
    public class RbxLogs
    {
        public int Id { get; set; }

        public Guid JobId { get; set; }

        public int ServerId { get; set; }

        public bool IsRecovery { get; set; }

        public bool IsSummary { get; set; }

        public string Source { get; set; }

        public string Level { get; set; }

        public string Message { get; set; }

        public DateTime CreatedDate { get; set; }

        public List<RbxLogDetails> LogDetails { get; set; }
    }

    /// <summary>
    /// A line of a job's log as the summary lists it.
    /// </summary>
    public class RbxLogDetails
    {
        public string Source { get; set; }

        public string Level { get; set; }

        public string Message { get; set; }

        public DateTime Date { get; set; }
    }

    /// <summary>
    /// A job's log as searched: its summary and its entries, oldest first.
    /// </summary>
    public class RbxJobLogsSearchResultDto : StatusDto
    {
        public RbxLogs Summary { get; set; }

        public IList<RbxLogs> Logs { get; set; }

        public int TotalCount { get; set; }
    }
}
