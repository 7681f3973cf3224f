/*
 * Returns a list of transfers with a TotalRecords count and the StatusDto result fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.TransferedDomain
{
    public class TransferedDomainsDto : StatusDto
    {
        public IList<TransferedDomainDto> TransferedDomains { get; set; }
        public int TotalRecords { get; set; }
    }
}
