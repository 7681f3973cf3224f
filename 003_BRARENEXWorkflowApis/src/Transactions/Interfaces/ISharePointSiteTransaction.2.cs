using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for SharePoint sites and subsites.
    /// </summary>
    public interface ISharePointSiteTransaction
    {
        /// <summary>
        /// The server role details say which SharePoint server role the site is created on.
        /// </summary>
        SharePointSiteDto AddSharePointSite(SharePointSiteDto sharePointSiteDto, ServerRoleDto serverRoleDetails);

        SharePointSiteListDto GetAllSharePointSites(SharePointSiteSearchDto searchDetails);

        SharePointSiteDto GetSharePointSiteDetails(int sharePointSiteId);

        StatusDto DeleteSharePointSite(SharePointSiteDeleteDto deleteDto);

        SharePointRoleListDto GetSharePointSiteRoles(SharePointSiteDto sharePointSiteDto);

        SharePointSubSiteDto AddSharePointSubSite(SharePointSubSiteDto sharePointSiteDto);

        SharePointSiteDetailDto GetSharePointSiteStats(SharePointSiteDto sharePointSiteDto);

    }
}
