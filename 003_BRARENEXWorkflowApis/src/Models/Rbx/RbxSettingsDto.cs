using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Backup settings of one server: schedule, backup path, credentials and the roles backed up.
    /// </summary>
    public class RbxSettingsDto : StatusDto
    {
        /// <summary>
        /// The stored setting's id (0 for a new setting).
        /// </summary>
        public int Id { get; set; }

        public int ServerId { get; set; }

        /// <summary>
        /// The server that keeps the backups and runs the backup job (0: the server itself).
        /// </summary>
        public int ManagedServerId { get; set; }

        public string Port { get; set; }

        public string DayOfWeek { get; set; }

        public int DayOfMonth { get; set; }

        public int PurgeAfterDays { get; set; }

        public string BackupPathType { get; set; }

        public string BackupPath { get; set; }

        public string BackupPathForLocal { get; set; }

        public string BackupPathForUnc { get; set; }

        public string Server { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string Frequency { get; set; }

        /// <summary>
        /// Defaults to true, so a model built without binding this field has purging turned on.
        /// </summary>
        public bool Purge { get; set; } = true;

        public DateTime StartTime { get; set; }

        /// <summary>
        /// Each frequency keeps its own start time alongside StartTime.
        /// </summary>
        public DateTime DailyStartTime { get; set; }

        public DateTime WeeklyStartTime { get; set; }

        public DateTime MonthlyStartTime { get; set; }

        public string ExceptionFilter { get; set; }

        /// <summary>
        /// Defaults to true; a newly constructed model starts with the file filter skipped.
        /// </summary>
        public bool SkipFilesFilter { get; set; } = true;

        public string IpAddress { get; set; }

        /// <summary>
        /// The role flags here and below all start true, so every role is included until a value is
        /// bound to false.
        /// </summary>
        public bool WebRoleEnabled { get; set; } = true;

        public bool DnsRoleEnabled { get; set; } = true;

        public bool MailRoleEnabled { get; set; } = true;

        public bool DatabaseRoleEnabled { get; set; } = true;

        public bool SqlEnabled { get; set; } = true;

        public bool MySqlEnabled { get; set; } = true;

        public string WebspaceBackupType { get; set; }

        /// <summary>
        /// Stays null unless assigned.
        /// </summary>
        public IList<string> EnabledRoles { get; set; }
    }
}
