using System.Web;

namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// Carries the target website and the base path that uploaded files are placed under.
    /// </summary>
    public class WebsiteFileUploadModel
    {
        public string BasePath { get; set; }

        public int WebsiteId { get; set; }

    }
}
