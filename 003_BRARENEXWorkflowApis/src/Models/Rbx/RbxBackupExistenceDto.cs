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
    }
}
