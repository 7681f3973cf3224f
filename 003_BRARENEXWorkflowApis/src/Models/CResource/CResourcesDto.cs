/*
 * Response for a composite resource query, adding the resource list and a total count to
 * StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.CResource
{
    public class CResourcesDto : StatusDto
    {
        public List<CResourceDto> CompositeResources { set; get; }

        public int TotalRecords { get; set; }
    }
}
