namespace BRARENEX.Workflow.Apis.Models.Office365Skype
{
    /// <summary>
    /// The Skype Online details kept for an organization.
    /// </summary>
    public class SkypeDetailsDto
    {
        public int OrganizationId { get; set; }
    }

    /// <summary>
    /// The Skype Online policy kept for an organization: its federation mode.
    /// </summary>
    public class SkypeOnlinePolicyDetailsDto
    {
        public int OrganizationId { get; set; }

        public string FederationMode { get; set; }

        public bool AllowFederatedUsers { get; set; }

        public bool AllowPublicUsers { get; set; }
    }

    /// <summary>
    /// An allowed or blocked federated domain of an organization, with who added and changed it and
    /// the organization's count of Skype Online users.
    /// </summary>
    public class SkypeOnlineFederatedDomainDetailsDto
    {
        public string Domain { get; set; }

        public int CreatedByUserId { get; set; }

        public int ModifiedByUserId { get; set; }

        public int UserCount { get; set; }
    }
}
