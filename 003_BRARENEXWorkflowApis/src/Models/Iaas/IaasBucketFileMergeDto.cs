using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// Request to merge a source file, named by FileName, into the parser instance given by its
    /// uuid.
    /// </summary>
    public class IaasBucketFileMergeDto : StatusDto
    {
        /// <summary>
        /// target parser instance uuid
        /// </summary>
        public string ParserInstanceUuid { get; set; }


        /// <summary>
        /// file name of the source file
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// flag "ret" to signal rejected, null is default
        /// </summary>
        public string Flag { get; set; }
    }
}
