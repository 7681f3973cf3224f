/*
 * Holds a list of SpamExpertsDomainDto items and a TotalRecords count, which is set apart from the
 * list's length.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class SpamExpertsDomainsDto : StatusDto
    {
        public IList<SpamExpertsDomainDto> SpamExpertsDomains { get; set; }
        public int TotalRecords { get; set; }
    }
}
