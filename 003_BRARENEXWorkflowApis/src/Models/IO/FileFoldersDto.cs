using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FileFoldersDto : StatusDto
    {
        /// <summary>
        /// Has no initializer, so it is null until the producer assigns it.
        /// </summary>
        public IList<FileFolderDto> SubFolderStructure { get; set; }
        public string WebsiteProvider { get; set; }
        /// <summary>
        /// The folder whose structure this is.
        /// </summary>
        public string CurrentPath { get; set; }
    }
}
