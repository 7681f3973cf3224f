using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 SharePoint Online

        public void CreateOffice365SharePointUser(int organizationId, string siteUrl, string userName, string groupName)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.CreateSharePointUser(new SharePointOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl, UserName = userName, GroupName = groupName
            }));
        }

        public void DeleteOffice365SharePointUser(int organizationId, string siteUrl, string userName)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.DeleteSharePointUser(new SharePointOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl, UserName = userName
            }));
        }

        public SharePointOnlineTenantDetailsPDto GetOffice365SharePointTenantDetails(int organizationId)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetSharePointTenantDetails(new SharePointOnlineSitePDto
            {
                Settings = settings, CustomerId = customerId
            }));
        }

        public void CreateOffice365SharePointSite(int organizationId, SharePointOnlineSitePDto site)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                site.Settings = settings;
                site.CustomerId = customerId;
                return endpoint.CreateSharePointSite(site);
            });
        }

        public void DeleteOffice365SharePointSite(int organizationId, string siteUrl)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.DeleteSharePointSite(new SharePointOnlineSitePDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl
            }));
        }

        public SharePointOnlineWebTemplateListPDto GetOffice365SharePointWebTemplates(int organizationId, string lcid)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetSharePointWebTemplates(new SharePointOnlineWebTemplatePDto
            {
                Settings = settings, CustomerId = customerId, Lcid = lcid
            }));
        }

        public SharePointOnlineRoleListPDto GetOffice365SharePointSiteRoles(int organizationId, string siteUrl)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetSharePointOnlineSiteRoles(new SharePointOnlineSitePDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl
            }));
        }

        public SharePointOnlineUserPDto GetOffice365SharePointUserDetails(int organizationId, string siteUrl, string userName)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) => endpoint.GetSharePointUserDetails(new SharePointOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl, UserName = userName
            }));
        }

        public Models.Office365.Office365SharePointTenantDto GetOffice365SharePointTenant(int organizationId)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope())
            {
                organization = scope.Repository<Organization>().GetById(organizationId);
            }
            if (organization == null || !organization.IsO365Organization)
                throw new HCException(Messages.OrganizationNotFound);
            var role = Servers.GetServerRoleDetails(organization.ServerRoleId);
            var office365 = role?.Office365ServerSettings ?? throw new HCException(Messages.Office365RoleNotFound);
            return new Models.Office365.Office365SharePointTenantDto
            {
                Name = organization.OrganizationMSOLId, BaseUri = ServiceDetail(Servers.GetServerDetails(role.ServerId)).HostAddress, CltOrSrvSecret = office365.ApplicationSecret
            };
        }

        #endregion
    }
}
