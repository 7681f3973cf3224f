/*
 * Pairs the inherited status fields with a single new folder path.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class RbxBackupFoldersDto : StatusDto
    {
        public string NewPath { get; set; }
    }
}
