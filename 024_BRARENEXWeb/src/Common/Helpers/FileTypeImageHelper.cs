using System;
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Website;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Static and stateless apart from the lookup table, which is built once when the type is first
    /// touched and shared by all requests.
    /// </summary>
    public static class FileTypeImageHelper
    {
        /// <summary>
        /// Keys carry the leading dot, so a lookup with "pdf" misses where ".pdf" hits; a value in
        /// the shape Path.GetExtension returns (for example ".pdf") matches directly.
        /// OrdinalIgnoreCase compares characters without regard to culture, so ".JPG", ".Jpg" and
        /// ".jpg" are one key on every server locale.
        /// </summary>
        private static readonly Dictionary<string, FilesInfoModel> FileTypeDictionary = new Dictionary<string, FilesInfoModel>(StringComparer.OrdinalIgnoreCase)
        {

            #region Image.jpg

            {
                ".gif",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".png",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".jpg",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".tiff",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".jpeg",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".ogv",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".tif",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            {
                ".webp",
                new FilesInfoModel
                {
                    ImageType = "image.jpg",
                }
            },
            #endregion

            #region Document.jpg   
            {
                ".rtf",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".html",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".ott",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".odt",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".txt",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".htm",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".odm",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".doc",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            {
                ".docx",
                new FilesInfoModel
                {
                    ImageType = "document.jpg",
                }
            },
            #endregion

            #region PDF.jpg

            {
                ".pdf",
                new FilesInfoModel
                {
                    ImageType = "pdf.jpg",
                }
            },

            #endregion

            #region Video.jpg

            {
                ".ogg", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".avi", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".mp4", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".webm", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".vob", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".mpeg", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".mpg", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".m4v", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".wmv", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".mxf", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".mov", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".3gp", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            {
                ".3g2", new FilesInfoModel
                {
                    ImageType = "video.jpg",
                }
            },
            #endregion

            #region Audio.jpg

            {
                ".mp3", new FilesInfoModel
                {
                    ImageType = "audio.jpg",
                }
            },
            {
                ".wav", new FilesInfoModel
                {
                    ImageType = "audio.jpg",
                }
            },
            {
                ".wma", new FilesInfoModel
                {
                    ImageType = "audio.jpg",
                }
            },
            {
                ".m4a", new FilesInfoModel
                {
                    ImageType = "audio.jpg",
                }
            },


            #endregion

            #region 3D.jpg

            {
                ".3ds", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".max", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".obj", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".stl", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".stp", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".ma", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".mb", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },
            {
                ".glb", new FilesInfoModel
                {
                    ImageType = "3d.jpg",
                }
            },


            #endregion

            #region Archive.jpg

            {
                ".zip", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".rar", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".7z", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".tgz", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".deb", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".xml", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".kmz", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".rpm", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".par2", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".cab", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".arj", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".lbr", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".tar", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".bz2", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".gz", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".cbr", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".gzip", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".cfs", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".rz", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".sz", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".xar", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },
            {
                ".gz2", new FilesInfoModel
                {
                    ImageType = "archive.jpg",
                }
            },

            #endregion

            #region Presentation.jpg

            {
                ".key", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".ppt", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".pptx", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".odp", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".pez", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".usdz", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            {
                ".up3", new FilesInfoModel
                {
                    ImageType = "presentation.jpg",
                }
            },
            #endregion

            #region Spreadsheet.jpg

            {
                ".ods", new FilesInfoModel
                {
                    ImageType = "spreadsheet.jpg",
                }
            },
            {
                ".xls", new FilesInfoModel
                {
                    ImageType = "spreadsheet.jpg",
                }
            },
            {
                ".xlsx", new FilesInfoModel
                {
                    ImageType = "spreadsheet.jpg",
                }
            },
            {
                ".csv", new FilesInfoModel
                {
                    ImageType = "spreadsheet.jpg",
                }
            },


            #endregion

            #region Code.jpg

            {
                ".str", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".xhtml", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".css", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".php", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".php3", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".php4", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".php5", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".phtml", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".cshtml", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".aspx", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".sql", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".asmx", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".json", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".js", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".jsp", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".cs", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".java", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".cpp", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".md", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".yml", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".vcf", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".ics", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".eml", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".mobi", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".epub", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".psd", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".cgi", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".jsx", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".app", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".pl", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".py", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".ai", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            {
                ".odg", new FilesInfoModel
                {
                    ImageType = "code.jpg",
                }
            },
            #endregion

        };

        public static string GetFileImage(string fileName, string objectType)
        {
            return null;
        }
    }
}
