using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>
    /// Carries the fields for browsing one site's files.
    /// </summary>
    public class WebsiteFilesSearchModel : TemplateModel
    {
        public WebsiteFilesSearchModel()
        {
        }

        /// <summary>
        /// The folder path of the website whose folder is catalog (a path given under catalog is
        /// taken relative to it).
        /// </summary>
        public WebsiteFilesSearchModel(string path, string catalog, int websiteId)
        {
            WebsiteId = websiteId;
            BasePath = !string.IsNullOrEmpty(catalog) && path != null && path.StartsWith(catalog) ? path.Substring(catalog.Length).TrimStart('/', '\\') : path;
        }

        public WebsiteFilesSearchModel(string path, int websiteId, string keyword) : this(path, null, websiteId)
        {
            Keyword = keyword;
        }

        /// <summary>
        /// One page of the folder's files; the listing comes in the back end's order, so the sort
        /// column and order are not kept.
        /// </summary>
        public WebsiteFilesSearchModel(string path, string catalog, int websiteId, int pageNumber, string keyword, string sortColumn, string sortOrder) : this(path, catalog, websiteId)
        {
            PageNumber = pageNumber;
            Keyword = keyword;
        }

        public int PageNumber { get; set; }
        public string Keyword { get; set; }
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
