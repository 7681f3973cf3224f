/*
 * Maps a file name to the name of a thumbnail picture for its kind of content, such as "video.jpg"
 * or "archive.jpg". A private static table, built once when the class is first used, links each
 * known extension to the picture for its group. The one public method skips folders, takes the
 * extension from the file name and looks it up in that table. The table is created in the field
 * initializer and only read after that, so callers share it and need no setup or call order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Website;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Holds no instance state; everything rests on the static table below, which the runtime fills
    /// before the class's first member is used.
    /// </summary>
    public static class FileTypeImageHelper
    {
        /// <summary>
        /// Keys are extensions with their leading period, matching what Path.GetExtension returns,
        /// and the OrdinalIgnoreCase comparer makes ".PNG", ".Png" and ".png" all hit the same
        /// entry. The #region blocks only group entries for reading; each entry's picture is set by
        /// its own Image string, so moving an entry between regions changes nothing. The collection
        /// initializer calls Add for each pair, so adding a key that already exists, even in
        /// another case, throws during type initialization and breaks every later use of the class.
        /// </summary>
        private static readonly Dictionary<string, FilesInfoModel> FileTypeDictionary = new Dictionary<string, FilesInfoModel>(StringComparer.OrdinalIgnoreCase)
        {

            #region Image.jpg

            {
                ".gif",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".png",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".jpg",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".tiff",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".jpeg",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".ogv",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".tif",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            {
                ".webp",
                new FilesInfoModel
                {
                    Image = "image.jpg",
                }
            },
            #endregion

            #region Document.jpg   
            {
                ".rtf",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".html",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".ott",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".odt",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".txt",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".htm",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".odm",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".doc",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            {
                ".docx",
                new FilesInfoModel
                {
                    Image = "document.jpg",
                }
            },
            #endregion

            #region PDF.jpg

            {
                ".pdf",
                new FilesInfoModel
                {
                    Image = "pdf.jpg",
                }
            },

            #endregion

            #region Video.jpg

            {
                ".ogg", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".avi", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".mp4", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".webm", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".vob", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".mpeg", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".mpg", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".m4v", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".wmv", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".mxf", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".mov", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".3gp", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            {
                ".3g2", new FilesInfoModel
                {
                    Image = "video.jpg",
                }
            },
            #endregion

            #region Audio.jpg

            {
                ".mp3", new FilesInfoModel
                {
                    Image = "audio.jpg",
                }
            },
            {
                ".wav", new FilesInfoModel
                {
                    Image = "audio.jpg",
                }
            },
            {
                ".wma", new FilesInfoModel
                {
                    Image = "audio.jpg",
                }
            },
            {
                ".m4a", new FilesInfoModel
                {
                    Image = "audio.jpg",
                }
            },


            #endregion

            #region 3D.jpg

            {
                ".3ds", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".max", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".obj", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".stl", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".stp", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".ma", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".mb", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },
            {
                ".glb", new FilesInfoModel
                {
                    Image = "3d.jpg",
                }
            },


            #endregion

            #region Archive.jpg

            {
                ".zip", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".rar", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".7z", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".tgz", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".deb", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".xml", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".kmz", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".rpm", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".par2", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".cab", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".arj", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".lbr", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".tar", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".bz2", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".gz", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".cbr", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".gzip", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".cfs", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".rz", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".sz", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".xar", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },
            {
                ".gz2", new FilesInfoModel
                {
                    Image = "archive.jpg",
                }
            },

            #endregion

            #region Presentation.jpg

            {
                ".key", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".ppt", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".pptx", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".odp", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".pez", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".usdz", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            {
                ".up3", new FilesInfoModel
                {
                    Image = "presentation.jpg",
                }
            },
            #endregion

            #region Spreadsheet.jpg

            {
                ".ods", new FilesInfoModel
                {
                    Image = "spreadsheet.jpg",
                }
            },
            {
                ".xls", new FilesInfoModel
                {
                    Image = "spreadsheet.jpg",
                }
            },
            {
                ".xlsx", new FilesInfoModel
                {
                    Image = "spreadsheet.jpg",
                }
            },
            {
                ".csv", new FilesInfoModel
                {
                    Image = "spreadsheet.jpg",
                }
            },


            #endregion

            #region Code.jpg

            {
                ".str", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".xhtml", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".css", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".php", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".php3", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".php4", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".php5", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".phtml", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".cshtml", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".aspx", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".sql", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".asmx", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".json", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".js", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".jsp", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".cs", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".java", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".cpp", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".md", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".yml", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".vcf", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".ics", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".eml", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".mobi", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".epub", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".psd", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".cgi", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".jsx", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".app", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".pl", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".py", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".ai", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            {
                ".odg", new FilesInfoModel
                {
                    Image = "code.jpg",
                }
            },
            #endregion

        };

        /// <summary>
        /// The image of the file's kind, by its extension (null for a folder or an extension the
        /// table does not hold).
        /// </summary>
        public static string GetFileImage(string fileName, string objectType)
        {
            // Gets a value only when TryGetValue returns true; on a miss it is left at its default
            // and never read, because the conditional then takes the null branch.
            FilesInfoModel info;
            // The "Folder" test is an exact, case-sensitive match and comes first, so for a folder
            // the name is never parsed; "folder" in lower case falls through to the lookup. A null
            // name becomes "", which has no extension and so finds no key. Path.GetExtension
            // returns only the last extension: "backup.tar.gz" gives ".gz", which maps to
            // "archive.jpg", and "Report.Final.PDF" gives ".PDF", which matches ".pdf" and yields
            // "pdf.jpg". A name with no period, such as "README", gives "" and returns null.
            return objectType != "Folder" && FileTypeDictionary.TryGetValue(System.IO.Path.GetExtension(fileName ?? string.Empty), out info) ? info.Image : null;
        }
    }
}
