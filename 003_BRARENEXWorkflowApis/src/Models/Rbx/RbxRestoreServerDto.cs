using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Input and analysis result for restoring a server from a backup; the collections stay null
    /// until assigned.
    /// </summary>
    public class RbxRestoreServerDto : StatusDto
    {
        #region Properties

        public int ServerId { get; set; }

        public string IpAddress { get; set; }

        /// <summary>
        /// The backup and webspace paths to restore from.
        /// </summary>
        public string BackupPath { get; set; }

        public string WebServerOptions { get; set; }

        public string WebspacePath { get; set; }

        public string ServerName { get; set; }

        public string RestoreStatus { get; set; }

        /// <summary>
        /// Null means no restore time has been recorded.
        /// </summary>
        public DateTime? RestoreTime { set; get; }

        public bool RestoreWebspace { set; get; }

        public bool WebRoleConfigured { set; get; }

        public bool MailRoleConfigured { set; get; }

        public bool DatabaseRoleConfigured { set; get; }

        public bool DnsRoleConfigured { set; get; }

        /// <summary>
        /// The Configured flags and the DirectoryFound flags are independent, so a role can be
        /// configured while its directory is missing, or the reverse.
        /// </summary>
        public bool WebDirectoryFound { set; get; }

        public bool MailDirectoryFound { set; get; }

        public bool DatabaseDirectoryFound { set; get; }

        public bool DnsDirectoryFound { set; get; }

        public bool IgnoreWeb { set; get; }

        public bool IgnoreMail { set; get; }

        public bool IgnoreDatabase { set; get; }

        public bool IgnoreDns { set; get; }

        /// <summary>
        /// The model does not keep this and RemainingPercentage summing to 100.
        /// </summary>
        public int RestoredPercentage { get; set; }

        public int RemainingPercentage { set; get; }

        public string RbxRestoreStatusForShowing { get; set; }

        public IList<string> NameBasedGarvaren { get; set; }

        public IList<string> IpBasedGarvaren { get; set; }

        public IList<string> SystemNameBasedGarvaren { get; set; }

        public IList<string> SystemIpBasedGarvaren { get; set; }

        public IList<string> SystemSqlInstances { get; set; }

        public IList<string> SystemMySqlInstances { get; set; }

        public IList<string> ConflictedSqlInstances { get; set; }

        public IList<string> ConflictedMySqlInstances { get; set; }

        /// <summary>
        /// Each dictionary sits beside a list of similar name, but nothing here keeps the two in
        /// step.
        /// </summary>
        public Dictionary<string, string> NameBasedGarvarenDictionary { get; set; }

        public Dictionary<string, string> IpBasedGarvarenDictionary { get; set; }

        public Dictionary<string, string> ConflictedSqlDictionary { get; set; }

        public Dictionary<string, string> ConflictedMySqlDictionary { get; set; }

        #endregion
    }
}
