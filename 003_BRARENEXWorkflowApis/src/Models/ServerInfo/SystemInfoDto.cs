/*
 * Reports the build number and install path, plus status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerInfo
{
    public class SystemInfoDto : StatusDto
    {
        public string BuildNumber { get; set; }
        public string InstallPath { get; set; }
    }
}
