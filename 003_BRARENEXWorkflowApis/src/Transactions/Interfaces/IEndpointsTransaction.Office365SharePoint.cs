namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of the SharePoint Online users of an organization's sites: each is set in the tenant through
    /// the Office 365 endpoint of the organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void CreateOffice365SharePointUser(int organizationId, string siteUrl, string userName, string groupName);

        void DeleteOffice365SharePointUser(int organizationId, string siteUrl, string userName);

        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineTenantDetailsPDto GetOffice365SharePointTenantDetails(int organizationId);

        void CreateOffice365SharePointSite(int organizationId, BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineSitePDto site);

        void DeleteOffice365SharePointSite(int organizationId, string siteUrl);

        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineWebTemplateListPDto GetOffice365SharePointWebTemplates(int organizationId, string lcid);

        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineRoleListPDto GetOffice365SharePointSiteRoles(int organizationId, string siteUrl);

        BRARENEX.Common.Provisioning.Dtos.Office365.SharePointOnlineUserPDto GetOffice365SharePointUserDetails(int organizationId, string siteUrl, string userName);

        Models.Office365.Office365SharePointTenantDto GetOffice365SharePointTenant(int organizationId);
    }
}
