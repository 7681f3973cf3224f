using System.Web;

namespace BRARENEX.Web.Models.WebsiteIO
{
    using System.Web;

    /// <summary>
    /// The web site object rename model.
    /// </summary>
    public class WebsiteObjectRenameModel
    {
        public WebsiteObjectRenameModel()
        {
        }

        public WebsiteObjectRenameModel(string basePath, string objectNewName, string objectName)
        {
            BasePath = basePath;
            ObjectNewName = objectNewName;
            ObjectName = objectName;
        }


        /// <summary>
        /// Gets or sets ObjectName.
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Gets or sets ObjectNewName.
        /// </summary>
        public string ObjectNewName { get; set; }

        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is file.
        /// </summary>
        public bool IsFile { get; set; }
    }
}
