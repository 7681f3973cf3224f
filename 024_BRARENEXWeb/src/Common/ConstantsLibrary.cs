namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Values of the server backup (Rbx): how the backup store is reached, the flags of a backup
    /// setting's Options and Steps, and the status bits of a transfer.
    /// </summary>
    public static class ConstantsLibrary
    {
        public static class BackupTransfer
        {
            /// <summary>
            /// How a setting's backup store is reached (RbxSettingsModel.ConnectionType).
            /// </summary>
            public static class ConnectionType
            {
                public const string UNC = "UNC";
                public const string FTP = "FTP";
            }
        }

        public static class Rbx
        {
            public static class Options
            {
                public const int IGNORE_MAPPED_DRIVES = 0x1;
            }

            /// <summary>
            /// The phase at which a rebuild notifies; its bits sit in a setting's Options beside the other options.
            /// </summary>
            public static class NotificationPhase
            {
                public const int OFF = 0;
                public const int CONVERT = 0x100;
                public const int ALL = 0xF00;
            }

            public static class Steps
            {
                public const int MANUAL = 0x1;
                public const int FORMAT_DRIVE_C = 0x2;
                public const int WINDOW_BOOTABLE = 0x4;
            }
        }

        /// <summary>
        /// Status bits of a running transfer (RbxRestoreServerModel.OperationStatus).
        /// </summary>
        public static class CollectUpdateStt
        {
            public const int Running = 0x1;
            public const int ConnectionErrorRetry = 0x2;
            public const int Warning = 0x4;
            public const int ConnectionDownDetected = 0x8;
        }
    }
}
