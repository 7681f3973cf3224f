namespace BRARENEX.Web.Models.WebsiteIO
{
    using System.Web.Mvc;
    using Shared;

    /// <summary>
    /// The file content out model.
    /// </summary>
    public class FileContentOutModel : TemplateModel
    {
        /// <summary>
        /// The editor the file opens in, by its extension: "PageHtml", "Css", "Js" or "Text".
        /// </summary>
        public string FileType
        {
            get
            {
                switch ((System.IO.Path.GetExtension(ObjectName) ?? string.Empty).ToLowerInvariant())
                {
                    case ".html":
                    case ".htm":
                        return "PageHtml";
                    case ".css":
                        return "Css";
                    case ".js":
                        return "Js";
                    default:
                        return "Text";
                }
            }
        }


        /// <summary>
        /// Gets or sets BinaryData.
        /// </summary>
        public byte[] BinaryData { get; set; }

        /// <summary>
        /// Gets or sets TextData.
        /// </summary>
        [AllowHtml]
        public string TextData { get; set; }

        /// <summary>
        /// Gets or sets WebsiteId.
        /// </summary>
        public int WebsiteId { get; set; }

        /// <summary>
        /// Gets or sets ObjectName.
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }
    }
}
