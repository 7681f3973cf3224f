/*
 * Adds a virtual machine status string to the inherited StatusModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudVirtualMachineStatusModel : StatusModel
    {
        public string VirtualMachineStatus { get; set; }
    }
}
