namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Views of the server backup pages.
    /// </summary>
    public static class Views
    {
        public const string RbxList = "~/Views/Rbx/Index.cshtml";
        public const string RbxGrid = "~/Views/Rbx/_RbxGrid.cshtml";
    }

    public static class ViewName
    {
        public static class RbxAction
        {
            public const string BackupRBX = "~/Views/Rbx/BackupServer.cshtml";
            public const string RestoreRBX = "~/Views/Rbx/RestoreServer.cshtml";
        }

        public static class RbxLoggingAction
        {
            public const string RbxBackupLogging = "~/Views/Rbx/BackupLoggingDetails.cshtml";
        }
    }

    /// <summary>
    /// Actions a page's script goes on to after a JSON answer.
    /// </summary>
    public static class CommonActions
    {
        public static class Rbx
        {
            public const string BackupServer = "BackupServer";
        }
    }
}
