using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using BRARENEX.Web.Common.Enums;

namespace BRARENEX.Web.Helpers
{
    /// <summary>
    /// The documents uploaded to the panel, each kind in its own folder under App_Data/Documents.
    /// </summary>
    public static class FileManager
    {
        /// <summary>
        /// The folder (ending with its separator) of the documents of this kind; made when missing.
        /// </summary>
        public static string GetDocumentFolder(Document document)
        {
            var root = HostingEnvironment.MapPath("~/App_Data/Documents") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Documents");
            var folder = Path.Combine(root, document.ToString()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Keeps an uploaded bulk users' file in the Skype users' documents folder under a name of its own; the name
        /// it was kept under.
        /// </summary>
        public static FileSaveResult SaveBulkFile(HttpPostedFileBase file)
        {
            if (file == null || file.ContentLength <= 0)
            {
                return new FileSaveResult { ResultType = ResultType.Failure };
            }
            var fileName = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
            file.SaveAs(GetDocumentFolder(Document.SkypeUsersModel) + fileName);
            return new FileSaveResult { ResultType = ResultType.Success, FileName = fileName };
        }
    }

    /// <summary>
    /// Whether a file was kept, and the name it was kept under.
    /// </summary>
    public class FileSaveResult
    {
        public ResultType ResultType { get; set; }

        public string FileName { get; set; }
    }
}
