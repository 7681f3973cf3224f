using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    /// <summary>
    /// The administrator of an organization's SharePoint Online tenant: its login and its account id there.
    /// </summary>
    public class SharePointOnlineTenantAdministratorDto
    {
        public string UserPrincipalName { get; set; }
        public string UserId { get; set; }
    }

    /// <summary>
    /// The user and package a SharePoint Online site is given to.
    /// </summary>
    public class UserPackageDto
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Package { get; set; }
        public string Username { get; set; }
    }

    /// <summary>
    /// A user of a SharePoint Online site (by the site's id in the tenant).
    /// </summary>
    public class SharePointOnlineUserDto
    {
        public int SiteId { get; set; }
        public string UserLoginName { get; set; }
        public int AccountId { get; set; }
        public UserPackageDto UserPackage { get; set; }
    }

    /// <summary>
    /// A change of a SharePoint Online site's user: the roles it loses.
    /// </summary>
    public class SharePointOnlineUserChangeDto
    {
        public int SiteId { get; set; }
        public string UserLoginName { get; set; }
        public int AccountId { get; set; }
        public IList<string> Roles { get; set; }
    }

    /// <summary>
    /// A site user request in an organization's tenant.
    /// </summary>
    public class Office365SharePointSiteUserDto
    {
        public int OrganizationId { get; set; }
        public string TenantAdminUrl { get; set; }
        public string LicenseKey { get; set; }
        public string TenantAdministratorEmailAddress { get; set; }
        public string TenantAdministratorPassword { get; set; }
        public SharePointOnlineUserDto SharePointUser { get; set; }
    }

    /// <summary>
    /// A site user change in an organization's tenant.
    /// </summary>
    public class UpdateOffice365SharePointSiteUserDto
    {
        public int OrganizationId { get; set; }
        public string TenantAdminUrl { get; set; }
        public string LicenseKey { get; set; }
        public string TenantAdministratorEmailAddress { get; set; }
        public string TenantAdministratorPassword { get; set; }
        public SharePointOnlineUserChangeDto SharePointUser { get; set; }
    }

    /// <summary>
    /// A SharePoint Online site user as the tenant holds it.
    /// </summary>
    public class SharePointOnlineUserSiteDetailsDto : StatusDto
    {
        public string UserLoginName { get; set; }
        public string GroupName { get; set; }
    }
}
