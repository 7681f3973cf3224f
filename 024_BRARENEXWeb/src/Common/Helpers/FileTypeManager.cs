using System.IO;
using BRARENEX.Services.WCF.DataContracts;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The icons the server path browser shows for folders and files.
    /// </summary>
    public static class FileTypeManager
    {
        /// <summary>
        /// The icon of the named folder or file: "folder.jpg" for a folder, else the image of the
        /// file's kind ("file.jpg" when its extension names none).
        /// </summary>
        public static string GenerateSelectableIcon(string name, FileType type)
        {
            if (type != FileType.File)
                return "folder.jpg";
            var image = FileTypeImageHelper.GetFileImage(name, type.ToString());
            return string.IsNullOrEmpty(image) ? "file.jpg" : image;
        }

        /// <summary>
        /// The kind of a folder of a backup (always a folder).
        /// </summary>
        public static FileType GetDirImageByAssociatedApp(string path)
        {
            return FileType.Folder;
        }

        /// <summary>
        /// The kind of a file of a backup: a folder when the path ends with a separator, else a file.
        /// </summary>
        public static FileType GetFileImageByAssociatedApp(string path)
        {
            return string.IsNullOrEmpty(Path.GetFileName(path)) ? FileType.Folder : FileType.File;
        }

        /// <summary>
        /// The icon a server offers for the kind; the agents offer none (a server's thumbnails come
        /// through IOServiceClient.GetThumb), so null, and the panel's own icon is shown.
        /// </summary>
        public static string GetExternalServerIconPath(string ip, FileType type)
        {
            return null;
        }
    }
}
