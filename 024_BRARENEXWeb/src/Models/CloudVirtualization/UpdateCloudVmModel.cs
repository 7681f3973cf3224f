/*
 * Carries the editable settings of an existing virtual machine. These are its display name,
 * description and size as CPU cores, RAM and disk, checked in the add-vm validation group.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class UpdateCloudVmModel : TemplateModel
    {
        public int VirtualMachineId { get; set; }
        public int OwnerId { get; set; }
        public string Description { get; set; }
        public int CResourceId { get; set; }
        public int OsTemplateId { get; set; }
        /// <summary>
        /// The pattern accepts only digit strings with at least one nonzero digit, so "8" and "10"
        /// pass while "0" fails. It is tied to CResourceId equalling 0, and RamSize and
        /// HardDriveSize below use the same rule.
        /// </summary>
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", OtherProperty = "CResourceId", Operator = Operator.EqualTo, OtherPropertyValue = 0, ValidationGroup = "add-vm", ErrorMessageResourceName = "JS5")]
        public int CpuCores { get; set; }
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", OtherProperty = "CResourceId", Operator = Operator.EqualTo, OtherPropertyValue = 0, ValidationGroup = "add-vm", ErrorMessageResourceName = "JS6")]
        public int RamSize { get; set; }
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", OtherProperty = "CResourceId", Operator = Operator.EqualTo, OtherPropertyValue = 0, ValidationGroup = "add-vm", ErrorMessageResourceName = "JS7")]
        public int HardDriveSize { get; set; }
        /// <summary>
        /// Size joins the three numbers into one read-only string, so disk 40, RAM 4 and cores 2
        /// give "40 GB / 4 GB / 2 CPU".
        /// </summary>
        public string Size
        {
            get
            {
                return HardDriveSize + " GB / " + RamSize + " GB / " + CpuCores + " CPU";
            }
        }
        /// <summary>
        /// The display name is required in the add-vm group, using the JS1 message.
        /// </summary>
        [LocalizedRequired("add-vm", "JS1")]
        public string VmDisplayName { get; set; }
    }
}
