/*
 * Carries one control-server-to-provisioning-server pairing: both ids and display names, the
 * provisioning server's IP and a task name, plus inherited StatusDto members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServers2ProvisioningServerDto : StatusDto
    {
        public int ControlServerId { get; set; }

        public string ControlServerDisplayName { get; set; }

        public int ServerId { get; set; }

        public string ProvisioningServerDisplayName { get; set; }

        public string ProvisioningServerIP { get; set; }

        public string TaskName { get; set; }
    }
}
