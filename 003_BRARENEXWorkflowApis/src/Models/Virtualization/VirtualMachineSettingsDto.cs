/*
 * Snapshot of a virtual machine's name, id, RAM, CPU cores, disk path and size, uptime and state.
 */
namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineSettingsDto
    {
        /// <summary>
        /// Name through UpTime are public fields, so a serializer that skips fields will omit them.
        /// </summary>
        public string Name;
		public string ID;
		public int RamSize;
		public int CpuCores;
		public string VHDPath;
		public int VHDSize;
		public long UpTime;
		public VirtualMachineStateDto State { get; set; }
	}
}
