/*
 * Returns a list of virtual machines with a separate TotalRecords count and the inherited status
 * fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachinesDto : StatusDto
    {
		public IList<VirtualMachineDto> VirtualMachines { get; set; }
		public int TotalRecords { get; set; }
	}
}
