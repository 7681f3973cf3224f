namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Backup location for one server, with flags saying which roles it serves.
    /// </summary>
    public class RbxBackupPathsDto
    {                
        public int ServerId { get; set; }

        public string BackupPath { get; set; }

        public bool WebRoleEnabled { get; set; }

        public bool DatabaseRoleEnabled { get; set; }
    }
}
