/*
 * Holds the result of a domain availability check, adding the queried name parts, identifiers and
 * two result lists to the inherited status fields.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class DomainAvailabilityReturnDto : StatusDto
    {
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string DomainName { get; set; }
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public int TLDId { get; set; }
        /// <summary>
        /// Neither list is created here, so both stay null unless the caller assigns them.
        /// </summary>
        public List<DomainAvailabilityDetailsDto> Items { get; set; }
        public List<string> Registered { get; set; }
    }
}
