using System.Runtime.CompilerServices;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Transaction layer for the Rbx settings and logging operations behind IRbxTransaction, with
    /// the shared plumbing inherited from TransactionBase.
    /// </summary>
    public class RbxTransaction : TransactionBase, IRbxTransaction
    {
        /// <summary>
        /// NoInlining keeps each method as its own call frame, so the JIT never folds it into its
        /// caller and it always appears in stack traces by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto UpdateRbxSettings(RbxSettingsDto rbxSettings)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxSettingsDto GetRbxSettings(int serverId)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto DeleteRbxSettings(int serverId, int apiUserId)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxLoggingsDto GetRbxLoggingDetails(int serverId, string operationType)
        {
            return null;
        }
    }
}
