using System.Web;

namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// The web site IO model.
    /// </summary>
    public class WebsiteIoModel
    {

        /// <summary>
        /// Gets or sets ObjectName.
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Binary.
        /// </summary>
        public bool Binary { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is file.
        /// </summary>
        public bool IsFile { get; set; }
    }
}
