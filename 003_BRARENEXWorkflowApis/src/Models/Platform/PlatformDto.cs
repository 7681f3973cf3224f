/*
 * Identifies a platform by numeric id, system name and display name, and inherits StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Platform
{
    public class PlatformDto : StatusDto
    {
        public int PlatformId { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
    }
}
