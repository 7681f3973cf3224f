using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    /// <summary>
    /// Add result reporting the created machine's id alongside the status fields.
    /// </summary>
    public class CloudVmAddUpdateResultDto : StatusDto
    {
        public int VirtualMachineId { get; set; }

        /// <summary>
        /// The error of the add or update, when one occurred.
        /// </summary>
        public ResultStatusDto Error { get; set; }

        /// <summary>
        /// Whether the cloud made the new machine.
        /// </summary>
        public bool NewVm { get; set; }

        /// <summary>
        /// The new machine's administrator password and its id at the cloud.
        /// </summary>
        public string VmPassword { get; set; }
        public string CloudId { get; set; }
    }
}
