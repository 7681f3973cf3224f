/*
 * Wraps a list of TriggerTagDto items with a record count and inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    public class TriggerTagsDto : StatusDto
    {
        public IList<TriggerTagDto> TriggersTags { get; set; }
        public int TotalRecords { get; set; }
    }
}
