namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's server backup and rebuild (RbxController, prefix "RbxSettings"; the
    /// server routes stand outside the prefix). A {placeholder} is filled by the client's parameter
    /// of that name, or by the input's property of that name.
    /// </summary>
    public static class RbxController
    {
        public const string GetRbxSettings = "RbxSettings/{serverId}";
        public const string UpdateRbxSettings = "RbxSettings/{serverId}";
        public const string DeleteRbxSettings = "RbxSettings/{serverId}";
        public const string GetRbxServers = "rbx/servers";
        public const string AnalyzeRbxServer = "rbx/servers/{serverId}/analyze";
        public const string AnalyzeRbxBackup = "rbx/servers/{serverId}/analyze-backup";
        public const string RebuildServer = "rbx/servers/{serverId}/restore";
        public const string GetRbxLoggingDetails = "rbx/servers/{serverId}/Logging";
        public const string RbxMenu = "rbx/servers/{serverId}/menu";
    }
}
