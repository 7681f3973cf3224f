/*
 * Groups three integer ids that name a virtual machine, an owner and an API user.
 */
namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    public class TransferCloudVmDto
    {
        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }
        public int ApiUserId { get; set; }
    }
}
