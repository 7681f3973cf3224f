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
    }
}
