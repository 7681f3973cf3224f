/*
 * Extends StatusDto with a single string property for a thumbnail.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineThumbnailDto:StatusDto
    {
        public string Thumbnail { get; set; }
    }
}
