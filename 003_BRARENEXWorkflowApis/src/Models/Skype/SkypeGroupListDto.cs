/*
 * Wraps a collection of response groups with a record count and inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeGroupListDto : StatusDto
    {
        public IList<SkypeGroupDto> SkypeGroups { get; set; }

        public int TotalRecords { get; set; }
    }
}
