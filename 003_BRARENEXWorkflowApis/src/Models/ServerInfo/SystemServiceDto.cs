/*
 * Describes one system service as text fields: its name, display name, type, current status,
 * description and startup setting. It extends StatusDto, so it is returned as a response on its
 * own.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerInfo
{
    public class SystemServiceDto : StatusDto
    {
        public string ServiceName { get; set; }

        public string DisplayName { get; set; }

        public string ServiceType { get; set; }

        public string ServiceStatus { get; set; }

        public string ServiceDescription { get; set; }

        public string StartupStatus { get; set; }
    }
}
