using System.IO;
using System.IO.Compression;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// A file or folder path split into its folder (FilesDir) and its name (whenbox), and the zip of
    /// a file or folder into an archive (IOTransaction.ZipFolder).
    /// </summary>
    public class FilePath
    {
        public FilePath(string path)
        {
            var full = path.TrimEnd('\\', '/');
            FilesDir = Path.GetDirectoryName(full);
            whenbox = Path.GetFileName(full);
        }

        public string FilesDir { get; }

        public string whenbox { get; }

        /// <summary>
        /// Zips the folder (its content) or the file into the archive at zipPath, replacing it.
        /// </summary>
        public static void ZipFile(string sourcePath, string zipPath)
        {
            if (File.Exists(zipPath)) File.Delete(zipPath);
            if (Directory.Exists(sourcePath))
            {
                System.IO.Compression.ZipFile.CreateFromDirectory(sourcePath, zipPath);
                return;
            }
            using (var archive = System.IO.Compression.ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                archive.CreateEntryFromFile(sourcePath, Path.GetFileName(sourcePath));
            }
        }
    }
}
