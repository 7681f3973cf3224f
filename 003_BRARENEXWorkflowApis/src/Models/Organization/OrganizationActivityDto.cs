using System.Net;
using BRARENEX.Workflow.Apis.Models.License;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// An organization's state for a new transaction: Code OK when it may take one, its licence and its running jobs.
    /// </summary>
    public class OrganizationActivityDto
    {
        public HttpStatusCode Code { get; set; }
        public LicenseDto License { get; set; }
        public int ActiveRuleEngine { get; set; }
    }
}
