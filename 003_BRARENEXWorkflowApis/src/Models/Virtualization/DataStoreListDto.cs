/*
 * Carries a list of data store records together with the status fields inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class DataStoreListDto : StatusDto
    {
		public IList<DataStoreDto> DataStores { get; set; }
	}
}
