namespace BRARENEX.Web.Models.WebsiteIO
{
    using System.Collections.Generic;

    /// <summary>
    /// The web site files zip model.
    /// </summary>
    public class WebsiteFilesZipModel
    {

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
