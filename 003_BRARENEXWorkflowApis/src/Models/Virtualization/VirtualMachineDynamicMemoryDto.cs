/*
 * Describes a virtual machine's dynamic memory setting and its start-up and minimum RAM values.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineDynamicMemoryDto
    {
		public bool IsDynamicMemoryEnabled { get; set; }
		public int StartUpRam { get; set; }
		public int MinimumRam { get; set; }
		/// <summary>
		/// IsHost is left out by serializers that honor [IgnoreDataMember], such as
		/// DataContractSerializer.
		/// </summary>
		[IgnoreDataMember]
		public bool IsHost { get; set; }
	}
}
