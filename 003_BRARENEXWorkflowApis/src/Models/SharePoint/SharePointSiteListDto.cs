/*
 * Returns a list of sites with a separate TotalRecords count, alongside the inherited status
 * members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSiteListDto: StatusDto
    {
        public IList<SharePointSiteDto> SPSites { get; set; }
        public int TotalRecords { get; set; }
    }
}
