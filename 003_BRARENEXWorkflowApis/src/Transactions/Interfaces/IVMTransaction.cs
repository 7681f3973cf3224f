using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.DTO;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The panel's records of the cloud virtual machines: made, changed, powered, read and listed.
    /// </summary>
    public interface IVMTransaction
    {
        /// <summary>
        /// Keeps a machine made as the resource; returns its id.
        /// </summary>
        int CreateVm(CResource resource);
        StatusDto UpdateVm(VmUpdateDto vmUpdate);
        /// <summary>
        /// Marks the machine started (shut down); false when there is no such machine.
        /// </summary>
        bool StartVm(int virtualMachineId);
        bool ShutDownVm(int virtualMachineId);
        /// <summary>
        /// The machine of this id, null when there is none.
        /// </summary>
        CloudVirtualMachineDto FetchSingleVirtualMachine(int virtualMachineId);
        CloudVirtualMachinesDto FetchAllVirtualMachines(CloudVirtualMachineSearchDto searchDetails);
        /// <summary>
        /// Points the machine at another instance of the cloud (one made from a snapshot).
        /// </summary>
        StatusDto UpdateCloudIdDetail(int virtualMachineId, string cloudId);
    }
}
