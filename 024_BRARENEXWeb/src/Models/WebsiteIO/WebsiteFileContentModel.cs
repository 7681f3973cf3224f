namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// The web site file content model.
    /// </summary>
    public class WebsiteFileContentModel
    {

        /// <summary>
        /// Gets or sets FileName.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets BinaryData.
        /// </summary>
        public byte[] BinaryData { get; set; }

        /// <summary>
        /// Gets or sets TextData.
        /// </summary>
        public string TextData { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is file.
        /// </summary>
        public bool IsFile { get; set; }
    }
}
