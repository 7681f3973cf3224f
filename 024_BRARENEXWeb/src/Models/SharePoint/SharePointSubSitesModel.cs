/*
 * Pairs a list of subsite models with a record total, on top of the inherited paging fields. The
 * list stays null until assigned.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointSubSitesModel : PaginationModel
    {
        public SharePointSubSitesModel()
        {
        }
        public IList<SharePointSubSiteModel> SPSites { get; set; }
        public int TotalRecords { get; set; }
    }
}
