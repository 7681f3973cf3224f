using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// One instance holds a single domain name. Nothing here checks the string for being empty,
    /// null or a duplicate.
    /// </summary>
    public class SkypeOnlineFederatedDomainDto : StatusDto
    {
        /* UPDATE the consumers of this endpoint when updating these values or adding properties to be in sync */

        /// <summary>
        /// This is the tenant id of the organization
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// The domain whose users with whom federation with Skype for Business Online is being established.
        /// </summary>
        public string FederatedDomainName { get; set; }

        /// <summary>
        /// The user who adds the domain.
        /// </summary>
        public int CreatedByUserId { get; set; }
    }
}
