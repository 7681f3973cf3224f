namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Names of the session entries the server backup and rebuild pages keep between their steps
    /// (analysis, summary, rebuild and its status polls).
    /// </summary>
    public static class SessionNameConstants
    {
        public const string ServerMenu = "ServerMenu";
        public const string ServerSubMenu = "ServerSubMenu";
        public const string ServerMenuState = "ServerMenuState";
        public const string RbxBackupPath = "RbxBackupPath";
        public const string RbxBackupProjectedDate = "RbxBackupProjectedDate";
        public const string RbxBackupDate = "RbxBackupDate";
        public const string RbxBackupDriveMappings = "RbxBackupDriveMappings";
        public const string DeviceGroups = "DeviceGroups";
        public const string RbxOverrideSettings = "RbxOverrideSettings";
        public const string RbxRestoreServerModel = "RbxRestoreServerModel";
        public const string RbxRestoreRequest = "RbxRestoreRequest";
        public const string ReadRbxType = "ReadRbxType";
    }
}
