/*
 * Adds webspace backup settings to the inherited fields: the backup type, the web root path and a
 * file filter.
 */
using Autofac.Features.Metadata;
using DynamicExpresso;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class RbxWebspaceDto : RbxFtpCredentialsDto
    {
        public string BackupType { get; set; }
        public string WebRootPath { get; set; }
        public string FileFilter { get; set; }
        /// <summary>
        /// Starts as true on every new instance.
        /// </summary>
        public bool SkipFilesFilter { get; set; } = true;
    }
}
