using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Restores a server from one of its backups: when asked (RestoreWebspace), the webspace kept in
    /// the backup is copied back to the webspace path (IIOTransaction.CopyWebspace, which works on
    /// this machine's file system); the restore is logged as the server's "Restore" operation, one
    /// entry for what it handled, as RbxTransaction.GetRbxLoggingDetails reads it.
    /// </summary>
    public class RbxRestoreTransaction : TransactionBase, IRbxRestoreTransaction
    {
        private readonly IIOTransaction _ioTransaction;

        public RbxRestoreTransaction(IIOTransaction ioTransaction)
        {
            _ioTransaction = ioTransaction;
        }

        public StatusDto RestoreServer(RbxRestoreServerDto inputDto)
        {
            var status = new StatusDto { IsSuccess = true };
            var logs = new RbxLoggingHelper();
            if (inputDto.RestoreWebspace && !inputDto.IgnoreWeb)
            {
                status = _ioTransaction.CopyWebspace(0, new RbxWebspaceDto { FolderPath = inputDto.BackupPath, WebRootPath = inputDto.WebspacePath });
                logs.UpdateLoggingList(new RbxLoggingDto
                {
                    RoleName = "Web",
                    ObjectName = inputDto.WebspacePath,
                    Status = status.IsSuccess ? "Success" : "Failed",
                    ErrorDescription = status.ErrorDesc
                });
            }

            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<RbxLogging>().Insert(new RbxLogging
                {
                    ServerId = inputDto.ServerId,
                    ServerName = inputDto.ServerName,
                    OperationType = "Restore",
                    LoggingPacket = logs.SerializeLoggingList(),
                    Percentage = status.IsSuccess ? 100 : 0,
                    Status = status.IsSuccess ? "Success" : "Failed",
                    OperationStatusMsg = status.ErrorDesc,
                    ExecutionTime = DateTime.UtcNow
                });
                scope.Commit();
            }

            return status;
        }
    }
}
