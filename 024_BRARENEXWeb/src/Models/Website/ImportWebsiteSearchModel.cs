using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Carries the filters for finding existing sites on a server to import.
    /// </summary>
    public class ImportWebsiteSearchModel : TemplateModel
    {
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public string ProviderName { get; set; }
        public string WebsiteName { get; set; }

        /// <summary>
        /// Filters of the system's sites listing: WHM assignment, hosting space, whether sites
        /// beyond the plan's are considered, the system user owning them (spelled as the service
        /// reads it) and whether they run.
        /// </summary>
        public bool WHMAssigned { get; set; }
        public string HostingSpace { get; set; }
        public bool ConsiderExtraWebsites { get; set; }
        public string SytemUserName { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Sorting and paging of that listing.
        /// </summary>
        public string OrderBy { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
    }
}
