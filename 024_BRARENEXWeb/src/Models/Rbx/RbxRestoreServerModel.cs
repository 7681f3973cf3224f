/*
 * Holds the state of a server restore as plain settable properties with no behaviour, split into a
 * restore region and a rebuild region, and extends TemplateModel. BackupPath and WebspacePath are
 * the only properties with validation attributes, and both are keyed to "server-restore". No code
 * links one property to another: the percentages, role and directory flags, ignore flags, lists
 * and dictionaries are each set and read on their own. Any agreement between them has to be kept
 * by the code that fills the model.
 */
using System;
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Rbx
{
    public class RbxRestoreServerModel : TemplateModel
    {
        #region Properties

        public int ServerId { get; set; }

        public string IpAddress { get; set; }

        /// <summary>
        /// This property and WebspacePath carry LocalizedRequired with the same "server-restore"
        /// first argument and different second keys.
        /// </summary>
        [LocalizedRequired("server-restore", "JS1")]
        public string BackupPath { get; set; }

        public string WebServerOptions { get; set; }

        [LocalizedRequired("server-restore", "JS2")]
        public string WebspacePath { get; set; }

        public string ServerName { get; set; }

        public string RestoreStatus { get; set; }

        /// <summary>
        /// This is null until set, unlike the bool flags below, which default to false.
        /// </summary>
        public DateTime? RestoreTime { set; get; }

        public bool RestoreWebspace { set; get; }

        public bool WebRoleConfigured { set; get; }

        public bool MailRoleConfigured { set; get; }

        public bool DatabaseRoleConfigured { set; get; }

        public bool DnsRoleConfigured { set; get; }

        public bool WebDirectoryFound { set; get; }

        public bool MailDirectoryFound { set; get; }

        public bool DatabaseDirectoryFound { set; get; }

        public bool DnsDirectoryFound { set; get; }

        public bool IgnoreWeb { set; get; }

        public bool IgnoreMail { set; get; }

        public bool IgnoreDatabase { set; get; }

        public bool IgnoreDns { set; get; }

        /// <summary>
        /// This is set independently of RemainingPercentage, so a value of 40 here does not make
        /// the other 60 unless the caller sets it.
        /// </summary>
        public int RestoredPercentage { get; set; }

        public int RemainingPercentage { set; get; }

        public string RbxRestoreStatusForShowing { get; set; }

        /// <summary>
        /// None of the list or dictionary properties has an initializer, so each is null until
        /// assigned.
        /// </summary>
        public IList<string> NameBasedGarvaren { get; set; }

        public IList<string> IpBasedGarvaren { get; set; }

        public IList<string> SystemNameBasedGarvaren { get; set; }

        public IList<string> SystemIpBasedGarvaren { get; set; }

        public IList<string> SystemSqlInstances { get; set; }

        public IList<string> SystemMySqlInstances { get; set; }

        public IList<string> ConflictedSqlInstances { get; set; }

        public IList<string> ConflictedMySqlInstances { get; set; }

        /// <summary>
        /// Dictionary keys are unique, so Add with an existing key throws, while the indexer
        /// overwrites the value.
        /// </summary>
        public Dictionary<string, string> NameBasedGarvarenDictionary { get; set; }

        public Dictionary<string, string> IpBasedGarvarenDictionary { get; set; }

        public Dictionary<string, string> ConflictedSqlDictionary { get; set; }

        public Dictionary<string, string> ConflictedMySqlDictionary { get; set; }

        #endregion

        #region Rebuild

        /// <summary>
        /// Restore from a backup already taken (at Path, of ScheduledDate) instead of a new one.
        /// </summary>
        public bool UseExistingBackup { get; set; }

        /// <summary>
        /// Unlike BackupPath, this has no required attribute, so model validation does not demand
        /// it.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// This is null when no scheduled entry is set.
        /// </summary>
        public int? ScheduledId { get; set; }

        public DateTime? ScheduledDate { get; set; }

        public string EmailRecipients { get; set; }

        public bool AlertBegin { get; set; }

        public bool AlertComplete { get; set; }

        public bool AlertOnFail { get; set; }

        /// <summary>
        /// This is a string kept separately from DriveLetters, and nothing here syncs the two.
        /// </summary>
        public string TargetDrives { get; set; }

        public string ExcludeDrives { get; set; }

        public List<string> DriveLetters { get; set; }

        public List<string> ExcludeDriveLetters { get; set; }

        public bool IgnoreMappedDrives { get; set; }

        /// <summary>
        /// ConstantsLibrary.Rbx.NotificationPhase.
        /// </summary>
        public int NotificationPhase { get; set; }

        /// <summary>
        /// This is null when no requirement is known.
        /// </summary>
        public long? RequiredSpace { get; set; }

        public List<DeviceGroup> DeviceGroups { get; set; }

        public bool? RequiresReboot { get; set; }

        public bool CanAbort { get; set; }

        /// <summary>
        /// Each status below pairs a non-nullable value, which defaults to the enum's zero member,
        /// with a nullable error that stays null unless assigned.
        /// </summary>
        public LiveMenuStatusEnum ServiceStatus { get; set; }

        public LiveMenuStatusEnum? ServiceError { get; set; }

        public LiveMenuStatusEnum ServerReboot { get; set; }

        public LiveMenuStatusEnum? ServerRebootError { get; set; }

        public LiveMenuStatusEnum TransferStatus { get; set; }

        public LiveMenuStatusEnum? TransferError { get; set; }

        public LiveMenuStatusEnum ConvertStatus { get; set; }

        public LiveMenuStatusEnum? ConvertError { get; set; }

        public LiveMenuStatusEnum StrictStatus { get; set; }

        public LiveMenuStatusEnum? StrictError { get; set; }

        public string CurrentProcess { get; set; }

        public string CurrentAgent { get; set; }

        /// <summary>
        /// The transfer progress values are all nullable, so callers must handle missing data.
        /// </summary>
        public TimeSpan? TransferRemaining { get; set; }

        public long? TransferBytes { get; set; }

        public long? TransferSize { get; set; }

        /// <summary>
        /// ConstantsLibrary.CollectUpdateStt bits of the transfer.
        /// </summary>
        public int OperationStatus { get; set; }

        #endregion
    }
}
