#region Using Directives
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.SharePoint;
#endregion

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for SharePoint sites and subsites.
    /// Lists the site operations, so callers can depend on this contract rather than the concrete
    /// transaction class.
    /// </summary>
    public interface ISharePointSiteTransaction
    {
        #region AddNewSharePointSite
        /// <summary>
        /// The server role details travel with the site so a site can be created for the selected
        /// server.
        /// The server role details say which SharePoint server role the site is created on.
        /// </summary>
        SharePointSiteDto AddSharePointSite(SharePointSiteDto sharePointSiteDto, ServerRoleDto serverRoleDetails);
        #endregion

        #region AddNewSharePointSubSite
        /// <summary>
        /// Sub-sites use their own DTO type, separate from the one for top-level sites.
        /// </summary>
        SharePointSubSiteDto AddSharePointSubSite(SharePointSubSiteDto sharePointSiteDto);
        #endregion

        #region GetAllSharePointSites
        SharePointSiteListDto GetAllSharePointSites(SharePointSiteSearchDto searchDetails);

        #endregion

        #region GetSharePointSiteDetails
        SharePointSiteDto GetSharePointSiteDetails(int sharePointSiteId);

        #endregion

        #region DeleteSharePointSite
        /// <summary>
        /// Takes a dedicated delete DTO rather than a bare id.
        /// </summary>
        StatusDto DeleteSharePointSite(SharePointSiteDeleteDto deleteDto);

        #endregion

        #region  GetSharePointSiteRoles
        SharePointRoleListDto GetSharePointSiteRoles(SharePointSiteDto sharePointSiteDto);

        #endregion

        #region GetSharePointSiteStats
        SharePointSiteDetailDto GetSharePointSiteStats(SharePointSiteDto sharePointSiteDto);
        #endregion

        /// <summary>
        /// The site as its users' actions check it (SharePointServerComponentsListDto inside the lookup's outcome).
        /// </summary>
        System.Threading.Tasks.Task<SharePointServerComponentsListDto> GetSharePointSiteDetailsTransaction(int sharePointSiteId);
    }
}
