using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Reports which roles have backups at the given path, plus status from StatusDto.
    /// </summary>
    public class RbxBackupExistenceDto : StatusDto
    {
        public int ServerId { get; set; }

        public string BackupPath { get; set; }

        public IList<string> Roles { get; set; }
        /// <summary>
        /// The backup checked (its type: full, differential or transaction, and folder), where the
        /// MySQL and webspace backups are kept, and the least size each must have.
        /// </summary>
        public string CurrentBackupType { get; set; }
        public string CurrentBackupFolder { get; set; }
        public string MysqlBackupFolderPath { get; set; }
        public string WebSpaceBackupFolderPath { get; set; }
        public long MinMySqlSize { get; set; }
        public long MinWebspaceSize { get; set; }
    }
}
