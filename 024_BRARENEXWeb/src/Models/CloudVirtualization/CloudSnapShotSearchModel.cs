/*
 * Paging criteria from PaginationModel, narrowed to one virtual machine id.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class CloudSnapShotSearchModel : PaginationModel
    {
        public int VirtualMachineId { get; set; }
    }
}
