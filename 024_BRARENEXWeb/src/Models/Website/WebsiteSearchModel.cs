using System;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Paging comes from PaginationModel. The flags default to true, so a search built without
    /// setting them does exact, owner-only matching.
    /// </summary>
    public class WebsiteSearchModel : PaginationModel
    {
        public string WebsiteName { get; set; }
        public string OwnerName { get; set; }
        public int IsSubDomainSites { get; set; }
        public int IsNameBasedSites { get; set; }
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int SearchOperator { get; set; }
        public DateTime? SearchDate { get; set; }
        /// <summary>
        /// Defaults to true, so a name search matches exactly unless a caller turns it off.
        /// </summary>
        public bool ExactNameMatch { get; set; } = true;
        /// <summary>
        /// Defaults to true, which limits results to the owner's own sites unless cleared.
        /// </summary>
        public bool OwnerOnlyWebsites { get; set; } = true;
        public string ServerName { get; set; }
        public string ProviderName { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// Filters of the older website listing: sites assigned to a WHM account, and the web
        /// space they lie in.
        /// </summary>
        public bool WHMAssigned { get; set; }
        public string WebSpace { get; set; }
    }
}
