using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    /// <summary>
    /// Connection settings plus one domain's details; MX records are a list here, but a single
    /// string in SpamExpertsConfigDto.
    /// </summary>
    public class SpamExpertsDto : StatusDto
    {
        public string APIURL { get; set; }
        public string AuthUser { get; set; }
        public string AuthPassword { get; set; }
        public string DomainName { get; set; }
        /// <summary>
        /// Aliases and host addresses are each one string, not a list.
        /// </summary>
        public string DomainAliases { get; set; }
        public string HostAddresses { get; set; }
        public List<string> MXRecords { get; set; }
        /// <summary>
        /// The domain as the SpamExperts API names it (its service_domain parameter).
        /// </summary>
        public string ServiceDomain { get; set; }
        /// <summary>
        /// The SpamExperts API user and key sent with each call.
        /// </summary>
        public string AntseApiCredUname { get; set; }
        public string AntseApiCredPass { get; set; }
    }
}
