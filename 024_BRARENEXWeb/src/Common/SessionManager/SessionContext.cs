using System.Web;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Common.SessionManager
{
    /// <summary>
    /// What the signed-in user's session is working on: the organization whose pages were opened
    /// last (Session "organizationId").
    /// </summary>
    public static class SessionContext
    {
        /// <summary>
        /// The organization of the session, as the back end answers it; an empty one when none was
        /// opened or the back end knows none.
        /// </summary>
        public static OrganizationModel CurrentOrganization()
        {
            var organizationId = HttpContext.Current.Session["organizationId"] as int?;
            var organization = organizationId.HasValue ? new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId.Value) : null;
            return organization ?? new OrganizationModel();
        }
    }
}
