/*
 * Request model naming a virtual machine and the public and private VLAN ids to assign to it.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class UpdateVLanDto
    {
		/// <summary>
		/// The properties are non-nullable ints, so an omitted value binds as 0 and still satisfies
		/// [Required].
		/// </summary>
		[Required]
		public int VirtualMachineId { get; set; }
		[Required]
		public int PublicVLanId { get; set; }
		[Required]
		public int PrivateVLanId { get; set; }
    }
}
