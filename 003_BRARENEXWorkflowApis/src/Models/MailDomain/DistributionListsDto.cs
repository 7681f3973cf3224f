/*
 * Wraps a set of distribution lists with a total record count, a domain id and inherited status
 * fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class DistributionListsDto : StatusDto
    {
        public IList<DistributionListDto> DistributionLists { get; set; }
        public int TotalRecords { get; set; }
        public int MailDomainId { get; set; }
    }
}
