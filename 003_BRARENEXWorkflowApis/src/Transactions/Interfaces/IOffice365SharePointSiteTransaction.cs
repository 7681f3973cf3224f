/*
 * Declares SharePoint Online site operations: searching, adding, reading and deleting sites,
 * listing web templates and site roles, reading tenant details for an organization, and finding a
 * site's organization. Each lookup takes either an int id or a dedicated request dto.
 */
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365SharePointSiteTransaction
    {
        SharePointSiteListDto GetAllOffice365SharePointSites(SharePointSiteSearchDto searchDetails);
        Office365SharePointSiteDto AddOffice365SharePointSite(Office365SharePointSiteDto sharePointSiteDto);
        SharePointOnlineWebTemplateListDto GetOffice365WebTemplates(SharePointGetWebTemplateDto webTemplateDto);
        SharePointSiteDto GetOffice365SharePointSiteDetails(int sharePointSiteId);
        /// <summary>
        /// Deletion takes its own delete dto rather than a site id.
        /// </summary>
        StatusDto DeleteOffice365SharePointSite(Office365SharePointSiteDeleteDto sharePointSiteDelete);
        /// <summary>
        /// Tenant details are looked up by organization id, not by site.
        /// </summary>
        SharePointOnlineTenantDetailsDto GetSharePointTenantDetails(int organizationId);
        SharePointRoleListDto GetOffice365SharePointSiteRoles(GetOffice365SharePointSiteRolesDto siteRolesDto);
        /// <summary>
        /// The organization of the site; 0 when there is no such site.
        /// </summary>
        int GetOrganizationIdBySpSiteId(int sharePointSiteId);
    }
}
