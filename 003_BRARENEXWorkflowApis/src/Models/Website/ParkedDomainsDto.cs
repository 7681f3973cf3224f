/*
 * Holds a list of ParkedDomainDto items plus a separate TotalRecords count, under StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ParkedDomainsDto: StatusDto
    {
        public ParkedDomainsDto()
        {
        }
        public IList<ParkedDomainDto> ParkedDomains { get; set; }
        /// <summary>
        /// Set on its own; nothing here keeps it equal to ParkedDomains.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
