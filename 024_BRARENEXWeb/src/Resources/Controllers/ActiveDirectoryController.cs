namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's directory settings (ActiveDirectoryController, prefix
    /// "active-directory") and directory organizations (OrganizationsController, prefix
    /// "organizations"), read through GetControllerAction: each method gives the route of one
    /// action. A trust's id goes in the path ("active-directory/trust/{activeDirectoryTrustId}",
    /// ".../{activeDirectoryTrustId}/organizations"), as does an organization's ("sub-ous/{organizationId}",
    /// "organizations/{organizationId}/active-directory/sub-ou").
    /// </summary>
    public class ActiveDirectoryController
    {
        public string FetchSubOu()
        {
            return "active-directory/ous";
        }

        public string CheckAdConnectivity()
        {
            return "active-directory/connect";
        }

        public string GetSubOrgUnits()
        {
            return "active-directory/sub-ous";
        }

        public string FetchSubOrgUnits()
        {
            return "active-directory/domain-controllers";
        }

        public string AdTrustAdd()
        {
            return "active-directory/trust";
        }

        public string AdTrustUpdate()
        {
            return "active-directory/trust";
        }

        public string AdTrustsAllList()
        {
            return "active-directory/trust";
        }

        public string AdTrustDetails()
        {
            return "active-directory/trust/{activeDirectoryTrustId}";
        }

        public string AdTrustDelete()
        {
            return "active-directory/trust/{activeDirectoryTrustId}";
        }

        public string AdTrustOrganizations()
        {
            return "active-directory/trust/{activeDirectoryTrustId}/organizations";
        }

        public string AdTrustOrgsAssign()
        {
            return "active-directory/trust/{activeDirectoryTrustId}/organizations";
        }

        public string AdTrustOrgsAllList()
        {
            return "organizations/active-directory";
        }

        public string AdCreateOrg()
        {
            return "organizations/{organizationId}/active-directory/sub-ou";
        }
    }
}
