/*
 * Describes moving a virtual machine, pairing source provisioning details with target transfer
 * settings and owner choice.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class TransferCloudVmModel : TemplateModel
    {
        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }

        public string DisplayName { get; set; }
        /// <summary>
        /// Starts as true, the opposite of the "false" value named in the RequiredIf condition on
        /// UserName.
        /// </summary>
        public bool AddForMe { get; set; } = true;

        /// <summary>
        /// The condition is tied to AddForMe and the value "false".
        /// </summary>
        [RequiredIf("AddForMe", "false", "add-vm", "JS14")]
        public string UserName { get; set; }
        public CloudVirtualMachineProvisionModel SourceVirtualMachine { get; set; }
        public VirtualMachineTransferModel TargetVirtualMachine { get; set; }
    }
}
