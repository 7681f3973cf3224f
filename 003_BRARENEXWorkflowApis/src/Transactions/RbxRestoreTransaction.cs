using BRARENEX.Common.Exceptions.Rbx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Starts the rebuild of a server from the backup of another: the rebuild is a job (its log
    /// kept with the backups' managed server) whose summary stays Running until the job ends; a
    /// rebuild given a webspace path copies the backup's webspace there and ends Completed (Error
    /// when the copy fails, with its message).
    /// </summary>
    public class RbxRestoreTransaction : TransactionBase, IRbxRestoreTransaction
    {
        #region Fields

        /// <summary>
        /// The level of a job's summary while the job runs.
        /// </summary>
        public const string RunningLevel = "Running";

        #endregion

        /// <summary>
        /// Starts the rebuild of the server (ServerId) from the backup of the server at IpAddress
        /// (BackupPath), for each role the backup holds that is not ignored; UniqueId answers the job.
        /// </summary>
        public StatusDto RestoreServer(RbxRestoreServerDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var target = scope.Repository<Servers>().GetById(inputDto.ServerId);
                if (target == null)
                {
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = "Node not found." };
                }
                // the backed-up server at the address (several servers may share one)
                var sourceIds = scope.Repository<Servers>().Where(s => s.ServerIp == inputDto.IpAddress).Select(s => s.ServerId).ToList();
                var setting = scope.Repository<RbxSettings>().FirstOrDefault(r => sourceIds.Contains(r.ServerId));
                var source = setting == null ? null : scope.Repository<Servers>().GetById(setting.ServerId);
                if (setting == null)
                {
                    throw new RbxOperationNotAllowedException(string.Format("The server {0} is not backed up by RBX.", inputDto.IpAddress));
                }
                if (source.ServerId == target.ServerId)
                {
                    throw new RbxCanRestoreOnTheSameServerException(source.Name);
                }
                if (RbxTransaction.RebuildInProgress(scope, target.ServerId))
                {
                    throw new RbxRebuildJobAlreadyInProgressException(target.ServerId);
                }

                var jobId = Guid.NewGuid();
                var now = DateTime.Now;
                string level = RunningLevel, message = string.Format("Rebuild of {0} on {1} from {2} started", source.Name, target.Name, inputDto.BackupPath);
                if (!string.IsNullOrEmpty(inputDto.WebspacePath) && !inputDto.IgnoreWeb)
                {
                    var copied = ResolveType<IIOTransaction>().CopyWebspace(0, new RbxWebspaceDto { FolderPath = inputDto.BackupPath, WebRootPath = inputDto.WebspacePath });
                    level = copied.IsSuccess ? RbxBackupTransaction.CompletedLevel : "Error";
                    message = copied.IsSuccess ? string.Format("Webspace restored from {0} to {1}", inputDto.BackupPath, inputDto.WebspacePath) : copied.ErrorDesc;
                }
                var logs = scope.Repository<RbxJobLog>();
                logs.Insert(Entry(jobId, setting, target.ServerId, true, level, message, now));
                foreach (var role in Roles(inputDto))
                {
                    logs.Insert(Entry(jobId, setting, target.ServerId, false, "Info", role + " role to restore", now));
                }
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, UniqueId = jobId.ToString() };
            }
        }

        #region Helpers

        private static RbxJobLog Entry(Guid jobId, RbxSettings setting, int targetServerId, bool isSummary, string level, string message, DateTime date)
        {
            return new RbxJobLog
            {
                JobId = jobId,
                ServerId = setting.ManagedServerId,
                TargetServerId = targetServerId,
                IsRecovery = true,
                IsSummary = isSummary,
                Source = setting.SessionName,
                Level = level,
                Message = message,
                CreatedDate = date
            };
        }

        /// <summary>
        /// The roles configured in the backup and not ignored.
        /// </summary>
        private static IEnumerable<string> Roles(RbxRestoreServerDto input)
        {
            if (input.WebRoleConfigured && !input.IgnoreWeb) yield return "Web";
            if (input.MailRoleConfigured && !input.IgnoreMail) yield return "Mail";
            if (input.DatabaseRoleConfigured && !input.IgnoreDatabase) yield return "Database";
            if (input.DnsRoleConfigured && !input.IgnoreDns) yield return "Dns";
        }

        #endregion
    }
}
