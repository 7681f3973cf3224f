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

        /// <summary>
        /// What an analysis searches: the path, the kind of entries (files, folders), the
        /// extensions and exclusions (comma separated), and how far.
        /// </summary>
        public string Path { get; set; }

        public string Type { get; set; }

        public string Extensions { get; set; }

        public string Exclusions { get; set; }

        public bool IncludeFileDetails { get; set; }

        public int MaxFileCount { get; set; }

        public bool IncludeSubFolders { get; set; }
    }
}
