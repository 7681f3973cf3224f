using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The Office 365 tenant of an organization: its name (the domain prefix of name.onmicrosoft.com), the address of
    /// its SharePoint Online administration site, and its global administrator among the organization's Office 365 users.
    /// </summary>
    public class Office365OrganizationDetails
    {
        public string TenantName { get; set; }

        public string TenantAdminUrl { get; set; }

        public string GlobalAdministratorEmailAddress { get; set; }

        public string GlobalAdministratorPassword { get; set; }

        public static Office365OrganizationDetails Of(Organization organization)
        {
            var tenantName = organization.PrimaryDomainPrefix?.ToLowerInvariant();
            O365User admin;
            using (var scope = new UnitOfWorkScope())
            {
                admin = scope.Repository<O365User>().FirstOrDefault(u => u.OrganizationId == organization.OrganizationId && u.IsGlobalAdmin && !u.IsDeleted);
            }
            return new Office365OrganizationDetails
            {
                TenantName = tenantName,
                TenantAdminUrl = string.Format("https://{0}-admin.sharepoint.com", tenantName),
                GlobalAdministratorEmailAddress = admin?.UserPrincipalName,
                GlobalAdministratorPassword = admin?.Password
            };
        }
    }
}
