using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Rbx {
    public class RbxSettingsModel : TemplateModel {
        public int ServerId { get; set; }

        [LocalizedRequired("server-backup", "JS1")]
        public string Port { get; set; }

        public string DayOfWeek { get; set; }

        public int DayOfMonth { get; set; }

        public int PurgeAfterDays { get; set; }

        public string BackupPathType { get; set; }

        public string BackupPath { get; set; }

        [LocalizedRequired("server-backup", "JS2")]
        public string BackupPathForLocal { get; set; }

        /// <summary>
        /// Shares the required-message key with the local path, so both fields report the same
        /// localized text.
        /// </summary>
        [LocalizedRequired("server-backup", "JS2")]
        public string BackupPathForUnc { get; set; }

        [LocalizedRequired("server-backup", "JS3")]
        public string Server { get; set; }

        [LocalizedRequired("server-backup", "JS4")]
        public string Login { get; set; }

        [LocalizedRequired("server-backup", "JS5")]
        [UIHint("Password")]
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

        /// <summary>
        /// The stored setting's id as the back end answers it (Id).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int Ident { get => Id; set => Id = value; }

        /// <summary>
        /// How the backup store is reached (ConstantsLibrary.BackupTransfer.ConnectionType), from the path type the
        /// back end keeps: FTP through its server and port, else the path (local or UNC) read as a share.
        /// </summary>
        public string ConnectionType => string.Equals(BackupPathType, Web.Common.ConstantsLibrary.BackupTransfer.ConnectionType.FTP, StringComparison.OrdinalIgnoreCase)
            ? Web.Common.ConstantsLibrary.BackupTransfer.ConnectionType.FTP : Web.Common.ConstantsLibrary.BackupTransfer.ConnectionType.UNC;

        public string FtpServerPath => Server;

        public string FtpPort => Port;

        public string BackupUsername => Login;

        public string BackupPassword => Password;

        /// <summary>
        /// A cron schedule ("* * * * *": at once); null with an existing backup.
        /// </summary>
        public string BackupSchedule { get; set; }

        public DateTime? NextRun { get; set; }

        public int? ScheduledId { get; set; }

        /// <summary>
        /// The chosen existing backup's date (UTC).
        /// </summary>
        public DateTime? ScheduledDate { get; set; }

        public string EmailRecipients { get; set; }

        public bool AlertBegin { get; set; }

        public bool AlertComplete { get; set; }

        public bool AlertOnFail { get; set; }

        /// <summary>
        /// ConstantsLibrary.Rbx.Options flags, with the NotificationPhase bits.
        /// </summary>
        public int Options { get; set; }

        /// <summary>
        /// ConstantsLibrary.Rbx.Steps flags.
        /// </summary>
        public int Steps { get; set; }

        public string TargetDrives { get; set; }

        public string ExcludeDrives { get; set; }
    }
}
