using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeDistributionListsDto:StatusDto
    {
        /// <summary>
        /// TotalRecords counts all matches, not just this page, so it can exceed DistributionList's
        /// count.
        /// </summary>
        public List<ExchangeDistributionListDto> DistributionList { get; set; }
        public int TotalRecords { get; set; }
    }
}
