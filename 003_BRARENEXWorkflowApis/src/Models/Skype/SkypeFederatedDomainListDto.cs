using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// Response wrapper for a list of federated domains; TotalRecords can exceed the number of
    /// items returned when results are paged.
    /// </summary>
    public class SkypeFederatedDomainListDto : StatusDto
    {
        /// <summary>
        /// Parameterless constructor kept for serializers. FederatedDomains stays null until
        /// assigned.
        /// </summary>
        public SkypeFederatedDomainListDto() { }
        /// <summary>
        /// The federated domains.
        /// </summary>
        public List<SkypeFederatedDomainDto> FederatedDomains;

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }

        /// <summary>
        /// The server role's own SIP domain (the domain of its administrator account).
        /// </summary>
        public string DefaultDomain { get; set; }
    }
}
