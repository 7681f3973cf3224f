using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A cloud machine linked to the provisioning server that manages it: the server, the machine and the
    /// endpoint registered for it.
    /// </summary>
    public class ManagedServersDto : StatusDto
    {
        public int ProvisioningServerId { get; set; }
        public string ProvisioningServerName { get; set; }
        public string OsType { get; set; }
        public string MachineGuid { get; set; }
        public int? OrganizationId { get; set; }
        public CloudVirtualMachineDto VmDetails { get; set; }
        public string VmMachineId { get; set; }
        public string VmMachineName { get; set; }
        public string VmSize { get; set; }
        public string VmRemoteUser { get; set; }
        public string VmStatus { get; set; }
        public int? EndpointId { get; set; }
        public string EndpointName { get; set; }
    }
}
