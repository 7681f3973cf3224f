using System.Web;

namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// The web site IO model.
    /// </summary>
    public class WebsiteIoModel
    {
        /// <summary>
        /// Gets or sets the id of the page being edited.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets the path of the file or folder in the website's folder.
        /// </summary>
        public string FullPath
        {
            get { return System.IO.Path.Combine(BasePath ?? string.Empty, ObjectName ?? string.Empty); }
        }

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
