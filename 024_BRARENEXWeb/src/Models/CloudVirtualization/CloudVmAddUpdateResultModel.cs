/*
 * Returns the id of the added or updated virtual machine along with the inherited status.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudVmAddUpdateResultModel : StatusModel
    {
        public int VirtualMachineId { get; set; }
    }
}
