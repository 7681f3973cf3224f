using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http.Formatting;
using System.Text.RegularExpressions;
using System.Threading;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;
using HCFreelanceWrapper.NClasses;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The job a server backup is: its log in rbxjoblog (a summary Running while it runs, an entry for each
    /// step logged), kept with the server's backup settings (their managed server and session) once the
    /// backup has recorded what it holds; the folder the copies are received in and the agent's tasks waited for.
    /// </summary>
    public partial class RbxBackupTransaction
    {
        #region Fields

        /// <summary>
        /// What may not be in a folder name of the backup.
        /// </summary>
        private static readonly Regex badChar = new Regex(@"[^\w\.\- ]");

        private static readonly MediaTypeFormatter JsonNetSerializer = new JsonMediaTypeFormatter();

        private Guid _jobId;

        /// <summary>
        /// The server's folder under the backup path of its settings (null without one).
        /// </summary>
        private string _backupFolder;

        /// <summary>
        /// The websites the backup has copied (the details of the copies are made anew for the measurement).
        /// </summary>
        private int _websitesBackedUp;

        #endregion

        public RbxBackupTransaction()
        {
            _logs = new RbxLoggingHelper();
        }

        /// <summary>
        /// The folder the backup's copies are received in: the server's folder in its session's folder under the
        /// backup path of its settings, where a restore's analysis looks for them (else appSettings
        /// RbxBackupReceiverPath, else RbxBackups in the temp folder), ending with a separator.
        /// </summary>
        private string BackupRecieverPath
        {
            get
            {
                var path = _backupFolder ?? ConfigurationManager.AppSettings["RbxBackupReceiverPath"];
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetTempPath(), "RbxBackups");
                }
                return path.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// The server's folder in its session's folder under the backup path of its settings; null when it has no backup path.
        /// </summary>
        private static string BackupFolderOf(ServerDto server)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var setting = scope.Repository<RbxSettings>().FirstOrDefault(r => r.ServerId == server.ServerId);
                return setting == null || string.IsNullOrEmpty(setting.BackupPath) ? null
                    : Path.Combine(setting.BackupPath, setting.SessionName ?? string.Empty, scope.Repository<Servers>().GetById(server.ServerId)?.Name ?? string.Empty);
            }
        }

        #region Job log

        private void LogInfo(string message)
        {
            Log("Info", message);
        }

        /// <summary>
        /// Logs the error (and traces it) for the host to see.
        /// </summary>
        private void LogError(ErrorDetailDto error, string subject)
        {
            Log("Error", subject + ": " + error.ErrorMessage);
            FileLogger.Log(Caller.Rbx("PerformServerBackup"), LogLevel.Error, subject + " (" + error.ErrorType + "): " + error.ErrorMessage);
        }

        /// <summary>
        /// Logs the error of the server's backup in its job only.
        /// </summary>
        private void LogErrorNoEmailNoInventory(ErrorDetailDto error, string subject, ServerDto server, string message)
        {
            Log("Error", subject + " (server " + server.ServerId + "): " + message + " " + error.ErrorMessage);
        }

        /// <summary>
        /// Adds an entry to the job's log; the first one starts the job (its summary Running).
        /// </summary>
        private void Log(string level, string message)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var logs = scope.Repository<RbxJobLog>();
                if (_jobId == Guid.Empty)
                {
                    _jobId = Guid.NewGuid();
                    logs.Insert(new RbxJobLog { JobId = _jobId, IsSummary = true, Level = RbxRestoreTransaction.RunningLevel, Message = "Backup started", CreatedDate = DateTime.Now });
                }
                logs.Insert(new RbxJobLog { JobId = _jobId, Level = level, Message = message, CreatedDate = DateTime.Now });
                scope.Commit();
            }
        }

        #endregion

        /// <summary>
        /// Waits for the agent's task to end (its state polled every two seconds); an error ends it.
        /// </summary>
        private void WaitForTask(string taskId)
        {
            while (true)
            {
                var state = Endpoints.Wm.GetTaskState(taskId);
                if (state != null && state.ErrorCode)
                {
                    throw new Exception(state.Message);
                }
                if (state != null && state.Progress.GetValueOrDefault() == 100)
                {
                    return;
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Records what the backup holds (its version, websites, databases, space used of the allowance) in
        /// its job, which is kept with the server's backup settings and ends Completed.
        /// </summary>
        public StatusDto PerformServerBackup(DiskBackupDetailsDto diskBackupDetails, ServerDto serverDetails)
        {
            var space = diskBackupDetails.DiskSpaceBackups == null ? null : diskBackupDetails.DiskSpaceBackups.FirstOrDefault(d => d != null);
            LogInfo(string.Format("Backup version {0}: {1} websites, {2} databases, {3} of {4} MB used",
                diskBackupDetails.VersionNo,
                _websitesBackedUp,
                diskBackupDetails.DatabaseBackups == null ? 0 : diskBackupDetails.DatabaseBackups.Count(d => d != null),
                space == null ? 0 : space.DiskSpaceBackUpUsed, space == null ? serverDetails.BackupSpaceMB : space.DiskSpaceBackUpAllowance));

            var message = string.Format("Backup version {0} of {1} completed", diskBackupDetails.VersionNo, serverDetails.DisplayName ?? serverDetails.SystemName);
            using (var scope = new UnitOfWorkScope())
            {
                var setting = scope.Repository<RbxSettings>().FirstOrDefault(r => r.ServerId == serverDetails.ServerId);
                var logs = scope.Repository<RbxJobLog>();
                foreach (var entry in logs.Where(l => l.JobId == _jobId).ToList())
                {
                    entry.ServerId = setting == null ? serverDetails.ServerId : setting.ManagedServerId;
                    entry.Source = setting == null ? null : setting.SessionName;
                    if (entry.IsSummary)
                    {
                        entry.Level = CompletedLevel;
                        entry.Message = message;
                    }
                    logs.Update(entry);
                }
                scope.Commit();
            }
            return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = message, UniqueId = _jobId.ToString() };
        }

        /// <summary>
        /// The level of a backup job's summary once it has ended.
        /// </summary>
        public const string CompletedLevel = "Completed";
    }
}
