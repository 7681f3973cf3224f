using System;
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Rbx
{
    /// <summary>
    /// The live menu of a server's rebuild: each step's state and error (LiveMenuStatusEnum as a
    /// byte), and for a restore asked from the menu, the backup to restore from.
    /// </summary>
    public class RbxMenuModel : TemplateModel
    {
        #region Restore

        public bool CheckForRestore { get; set; }

        public bool UseExistingBackup { get; set; }

        public DateTime? ScheduledDate { get; set; }

        public int? ScheduledId { get; set; }

        #endregion

        #region Steps

        public byte RebuildService { get; set; }

        public byte RebuildServiceError { get; set; }

        public bool DeviceDriversInstall { get; set; }

        public byte RebuildReboot { get; set; }

        public byte RebuildRebootError { get; set; }

        public bool RebuildCancel { get; set; }

        public bool RebuildConfirm { get; set; }

        public byte RebuildSync { get; set; }

        public TimeSpan? RebuildSyncTimeRemaining { get; set; }

        public byte RebuildSyncError { get; set; }

        public long? RebuildSyncTransfered { get; set; }

        public long? RebuildSyncTransferTotal { get; set; }

        public byte RebuildConvert { get; set; }

        public byte RebuildConvertError { get; set; }

        public byte RebuildFinalize { get; set; }

        public byte RebuildFinalizeError { get; set; }

        public string FinalizeProcess { get; set; }

        public string FinalizeAgent { get; set; }

        #endregion
    }

    /// <summary>
    /// A group of a backup's drives (Id 0: the included drives, -1: the excluded ones).
    /// </summary>
    [Serializable]
    public class DeviceGroup
    {
        public int Id { get; set; }

        public List<string> Drives { get; set; }
    }

    /// <summary>
    /// One backup of a server as its summary lists it (times as the page shows them).
    /// </summary>
    public class RbxRestoreSummaryModel
    {
        public string Path { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }
    }

    /// <summary>
    /// What the back end's analysis of a server or its backup store answers: the first chunk of
    /// its result (Data) and whether more follows.
    /// </summary>
    public class RbxAnalyzeModel<T>
    {
        public string Id { get; set; }

        public T Data { get; set; }

        public bool HasMoreData { get; set; }
    }

    /// <summary>
    /// A backup found in a backup store: where it is, when it was taken and when the next is due.
    /// </summary>
    public class RbxBackupPathModel
    {
        /// <summary>
        /// The backup's folder, as the analysis names it (FullPath).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FullPath")]
        public string Path { get; set; }

        public DateTime? ProjectedDate { get; set; }

        public DateTime? Date { get; set; }
    }

    /// <summary>
    /// A server with backup settings as the back end lists it (rbx/servers): the setting and its
    /// managed server.
    /// </summary>
    public class RbxServerModel
    {
        public int Id { get; set; }

        public int ManagedServerId { get; set; }

        public string ManagedServerHostName { get; set; }

        public string ManagedServerIpAddress { get; set; }

        public string ManagedServerOperatingSystem { get; set; }

        public string ManagedServerFreeSpaceToString { get; set; }

        public DateTime? LastBackupDate { get; set; }

        public Guid? LastJobId { get; set; }
    }
}
