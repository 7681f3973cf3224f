using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Carries the fields for browsing one site's files.
    /// </summary>
    public class WebsiteFilesSearchModel : TemplateModel
    {
        public int WebsiteId { get; set; }
        public string BasePath { get; set; }
        public string ServerType { get; set; }
        /// <summary>
        /// Defaults to true, so a listing leaves out files unless this is cleared.
        /// </summary>
        public bool SkipFiles { get; set; } = true;
        public string WebsiteName { get; set; }
    }
}
