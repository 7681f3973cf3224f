/*
 * Declares a single restore call that takes an RbxRestoreServerDto and reports its outcome as a
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IRbxRestoreTransaction
    {
        StatusDto RestoreServer(RbxRestoreServerDto inputDto);
    }
}
