/*
 * Holds a single virtual machine's identifiers, owner and user details, OS template, status and
 * hardware sizes, along with the inherited status fields, as one flat record. The numeric sizes
 * are plain ints without units attached here.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class TransferVmDto : StatusDto
    {
		public int VirtualMachineId { get; set; }
		public int OwnerId { get; set; }
		public int ApiUserId { get; set; }
		public int ServerRoleId { get; set; }
		public string UserName { get; set; }
		public string DisplayName { get; set; }
		public string OwnerName { get; set; }
		public string OsTemplate { get; set; }
		public string Status { get; set; }
		public int CpuCores { get; set; }
		public int RamSize { get; set; }
		public int HardDriveSize { get; set; }
	}
}
