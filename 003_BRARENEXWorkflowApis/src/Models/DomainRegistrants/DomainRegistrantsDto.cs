/*
 * Holds a list of domain registrants plus a TotalRecords count that nothing here ties to the
 * list's size.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
    public class DomainRegistrantsDto : StatusDto
    {
        public IList<DomainRegistrantDto> DomainRegistrants { get; set; }
        public int TotalRecords { get; set; }
    }
}
