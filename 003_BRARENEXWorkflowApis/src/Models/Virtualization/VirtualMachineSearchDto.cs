/*
 * Collects filter criteria for searching virtual machines, such as name, server, owner, status,
 * platform and provider. The paging fields come from PaginationDto. ExactNameMatch, OwnerFree and
 * OwnerOnlyMachines are boolean switches that sit alongside the text and id filters.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineSearchDto : PaginationDto
    {
		public string DisplayName { get; set; }
		public int ServerId { get; set; }
		public int OwnerId { get; set; }
		public bool OwnerFree { get; set; }
		public string Flag { get; set; }
		public string OwnerName { get; set; }
		public string Status { get; set; }
		public string PlatForm { get; set; }
		public bool ExactNameMatch { get; set; }
		public bool OwnerOnlyMachines { get; set; }
		public string ProviderName { get; set; }
		public string ServerName { get; set; }
		public string ServerIp { get; set; }
    }
}
