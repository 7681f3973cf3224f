/*
 * Pairs a list of violated resources with a separate TotalRecords count and inherited status
 * fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class ViolatedResourcesDto : StatusDto
    {
        public IList<ViolatedResourceDto> ViolatedResourcesList { get; set; }

        public int TotalRecords { get; set; }
    }
}
