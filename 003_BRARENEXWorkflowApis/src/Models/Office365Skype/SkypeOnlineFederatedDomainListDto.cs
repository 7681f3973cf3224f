using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    public class SkypeOnlineFederatedDomainListDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        public IList<SkypeOnlineFederatedDomainDto> FederatedDomains;

        /// <summary>
        /// The organization, its federation mode and its domains as kept.
        /// </summary>
        public int OrgId { get; set; }

        public string FederationMode { get; set; }

        public IList<SkypeOnlineFederatedDomainDetailsDto> FederatedDomainDetails { get; set; }
    }
}
