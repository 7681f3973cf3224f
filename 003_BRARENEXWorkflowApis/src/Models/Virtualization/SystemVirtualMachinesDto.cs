/*
 * Returns a set of virtual machine settings records along with the inherited StatusDto status
 * fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class SystemVirtualMachinesDto : StatusDto
    {
		public IList<VirtualMachineSettingsDto> VirtualMachines { get; set; }
	}
}
