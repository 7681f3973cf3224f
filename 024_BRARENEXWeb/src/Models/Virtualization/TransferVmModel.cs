/*
 * Holds the form input for transferring a VM. OwnerId must be positive, and the display name is
 * required. UserName is required only when AddForMe is false.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class TransferVmModel : TemplateModel
    {
        public int VirtualMachineId { get; set; }

        [Range(1, int.MaxValue)]
        public int OwnerId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Starts true, so UserName is not required unless the input sets AddForMe to false.
        /// </summary>
        public bool AddForMe { get; set; } = true;

        [RequiredIf("AddForMe", "false", "add-vm", "JS14")]
        public string UserName { get; set; }

        [LocalizedRequired("add-vm", "JS15")]
        public string DisplayName { get; set; }

        public string OwnerName { get; set; }

        public string OsTemplate { get; set; }

        public string Status { get; set; }

        public int CpuCores { get; set; }

        public int RamSize { get; set; }

        public int HardDriveSize { get; set; }
    }
}
