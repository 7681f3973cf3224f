/*
 * Declares a single backup call that takes a server's details and reports the outcome as a
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IRbxBackupTransaction
    {
        StatusDto PerformServerBackup(ServerDto serverDetails);
    }
}
