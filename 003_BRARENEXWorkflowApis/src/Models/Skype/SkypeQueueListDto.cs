/*
 * Returns a list of SkypeQueueDto records and a TotalRecords count, along with the members
 * inherited from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    
    public class SkypeQueueListDto : StatusDto
    {
        public IList<SkypeQueueDto> SkypeQueues { get; set; }

        public int TotalRecords { get; set; }
    }
}
