namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// Where an organization stands on the server of its role: the role that holds it, its name and
    /// organizational unit there.
    /// </summary>
    public class OrganizationCredentialsDto
    {
        public int ServerRoleId { get; set; }

        public string RoleName { get; set; }

        public string OrganizationName { get; set; }

        public string OUPath { get; set; }

        public string DomainName { get; set; }

        public string DefaultDomain { get; set; }
    }
}
