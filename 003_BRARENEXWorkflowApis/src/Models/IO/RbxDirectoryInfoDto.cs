using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.IO;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// The result
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.Shared.StatusDto" />
    public class RbxDirectoryInfoDto : StatusDto
    {
        /// <summary>
        /// Gets and set the directory info.
        /// </summary>
        /// <value>
        /// The directories.
        /// </value>
        public DirectoryInfo[] Directories { get; set; }
        /// <summary>
        /// When the folder was last written to.
        /// </summary>
        public DateTime DirectoryModificationTime { get; set; }
    }
}
