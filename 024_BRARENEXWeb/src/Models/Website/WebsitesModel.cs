using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// One page of websites; TotalRecords counts all matches, not just those in Websites, to drive
    /// paging.
    /// </summary>
    public class WebsitesModel : StatusModel
    {
        public IList<WebsiteModel> Websites { get; set; }
        public int TotalRecords { get; set; }
    }
}
