/*
 * Carries subsite search filters (owner, flag, system name, subsite and site ids) on top of the
 * inherited paging fields.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointSubSitesSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public string Flag { get; set; }
        public string SystemName { get; set; }
        public int SubSiteId { get; set; }
        public int SiteId { get; set; }
    }
}
