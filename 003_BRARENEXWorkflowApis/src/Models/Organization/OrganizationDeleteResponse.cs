using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// The server's answer to an organization's delete.
    /// </summary>
    public class OrganizationDeleteResponse : StatusDto
    {
    }
}
