/*
 * Adds a virtual machine's status text to the fields inherited from Shared.StatusModel.
 */
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VirtualMachineStatusModel : Shared.StatusModel
    {
        private string _virtualMachineStatus;
        public string VirtualMachineStatus { get { return _virtualMachineStatus; } set { _virtualMachineStatus = value; } }
    }
}
