using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Per server backup settings and logs, keyed by serverId.
    /// </summary>
    public interface IRbxTransaction
    {
        StatusDto UpdateRbxSettings(RbxSettingsDto rbxSettings);

        RbxSettingsDto GetRbxSettings(int serverId);

        StatusDto DeleteRbxSettings(int serverId, int apiUserId);

        /// <summary>
        /// operationType selects which kind of logged operation is returned.
        /// </summary>
        RbxLoggingsDto GetRbxLoggingDetails(int serverId,string operationType);
    }
}
