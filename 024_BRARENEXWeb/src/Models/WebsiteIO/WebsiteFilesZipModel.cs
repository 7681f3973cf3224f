namespace BRARENEX.Web.Models.WebsiteIO
{
    using System.Collections.Generic;

    /// <summary>
    /// The web site files zip model.
    /// </summary>
    public class WebsiteFilesZipModel
    {
        /// <summary>
        /// Whether more than one file or folder is named.
        /// </summary>
        public bool HasMultiple(IList<string> fileNames)
        {
            return fileNames != null && fileNames.Count > 1;
        }


        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets FilesName.
        /// </summary>
        public IList<string> FilesName { get; set; }

        /// <summary>
        /// Gets or sets ArchieveName.
        /// </summary>
        public string ArchieveName { get; set; }
    }
}
