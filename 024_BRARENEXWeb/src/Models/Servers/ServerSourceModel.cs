namespace BRARENEX.Web.Models.Servers
{
    /// <summary>
    /// States of the backup and restore of a physical server (the status texts the back end reports).
    /// </summary>
    public class ServerSourceModel
    {
        /// <summary>
        /// States of a restore.
        /// </summary>
        public enum RestoreStatus
        {
            Failed,
            Aborted
        }

        /// <summary>
        /// States of a backup.
        /// </summary>
        public enum BackupRestoreStatus
        {
            NotTaken,
            ConnectionFailed,
            Failed,
            Completed,
            Aborted
        }
    }
}
