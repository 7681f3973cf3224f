/*
 * Carries paged SharePoint site data: one class holds a page of site models with the total record
 * count, the other holds filter values for a site search. Both inherit paging fields from
 * PaginationModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointSitesModel : PaginationModel
    {
        public IList<SharePointSiteModel> SPSites { get; set; }
        public int TotalRecords { get; set; }
    }

    public class SharePointSitesSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public string SPHostHeader { get; set; }
        public int OrganizationId { get; set; }
    }
}
