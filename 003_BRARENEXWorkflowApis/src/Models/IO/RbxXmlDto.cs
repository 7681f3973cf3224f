using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.IO.XmlRbx;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    /// <summary>
    /// XML payload result, with status fields inherited from StatusDto.
    /// </summary>
    public class RbxXmlDto : StatusDto
    {
        public string RbxXmlData { get; set; }
        /// <summary>
        /// What the backup's description file tells: the version that made it, the partial webspace
        /// and SQL archives (size and path), the archives missing, and the webspace archives.
        /// </summary>
        public string HostVersion { get; set; }
        public string PartialWebspaceSize { get; set; }
        public string PartialWebspacePath { get; set; }
        public string PartialSqlSize { get; set; }
        public string PartialSqlPath { get; set; }
        public IList<string> MissingArchives { get; set; }
        public WebspaceDump WebspaceDump { get; set; }
        public WebspaceBlank WebspaceBlank { get; set; }
    }
}
