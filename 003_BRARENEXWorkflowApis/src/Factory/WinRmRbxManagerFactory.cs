using BRARENEX.Common.Provisioning.Constants.Server;
using BRARENEX.Workflow.Apis.Providers.WinRmProvider;
using BRARENEX.Workflow.Apis.Providers.WinRmProvider.Interfaces;

namespace BRARENEX.Workflow.Apis.Factory
{
    /// <summary>
    /// The script manager of a server role (EnumServer.ServerRoles by name), or null for a role
    /// that has none.
    /// </summary>
    public static class WinRmRbxManagerFactory
    {
        public static IWinRmManager GetManager(string serverRole)
        {
            return serverRole == EnumServer.ServerRoles.Sql.ToString() ? new SqlWinRmManager() : null;
        }
    }
}
