using System.Web;

namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// Carries the target website and the base path that uploaded files are placed under.
    /// </summary>
    public class WebsiteFileUploadModel
    {
        public WebsiteFileUploadModel()
        {
        }

        /// <summary>
        /// An upload into the folder basePath of the website whose folder is catalog (its own
        /// folder when basePath is catalog).
        /// </summary>
        public WebsiteFileUploadModel(string catalog, string basePath)
        {
            BasePath = basePath == catalog ? string.Empty : basePath;
        }

        public string BasePath { get; set; }

        public int WebsiteId { get; set; }

    }
}
