using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using BRARENEX.Workflow.Apis.Models.IO;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The file system operations of IOTransaction on a path this machine reaches (a local folder,
    /// or a server's share by its UNC path).
    /// </summary>
    public class FileSystemHelper
    {
        #region Properties

        /// <summary>
        /// The folder the backups of the servers' roles are kept under (setting RbxHyperVBackupRoot,
        /// else the temporary folder's RbxBackups).
        /// </summary>
        public static string RbxHyperVBackupRoot =>
            ConfigurationManager.AppSettings["RbxHyperVBackupRoot"] ?? Path.Combine(Path.GetTempPath(), "RbxBackups");

        #endregion

        #region Files and folders

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static bool FolderExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateFolder(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Creates an empty file (an existing one is emptied).
        /// </summary>
        public static void CreateFile(string path)
        {
            File.Create(path).Dispose();
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// Deletes the folder with all it holds.
        /// </summary>
        public static void DeleteFolder(string path)
        {
            Directory.Delete(path, true);
        }

        public static void RenameFile(string oldPath, string newPath)
        {
            File.Move(oldPath, newPath);
        }

        public static void RenameDirectory(string oldPath, string newPath)
        {
            Directory.Move(oldPath, newPath);
        }

        public static void CopyFile(string sourcePath, string targetPath)
        {
            File.Copy(sourcePath, targetPath, true);
        }

        /// <summary>
        /// Moves a file or a folder to the new path.
        /// </summary>
        public static void MoveFolderTo(string sourcePath, string targetPath)
        {
            if (Directory.Exists(sourcePath)) Directory.Move(sourcePath, targetPath);
            else File.Move(sourcePath, targetPath);
        }

        /// <summary>
        /// Copies the folder's files and sub-folders into the target folder, made where missing;
        /// files already there are overwritten.
        /// </summary>
        public static void CopyFilesRecursively(string sourcePath, string targetPath)
        {
            Directory.CreateDirectory(targetPath);
            foreach (var folder in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(folder.Replace(sourcePath, targetPath));
            }
            foreach (var file in Directory.GetFiles(sourcePath, "*", SearchOption.AllDirectories))
            {
                File.Copy(file, file.Replace(sourcePath, targetPath), true);
            }
        }

        /// <summary>
        /// The folders and files of the folder, folders first, each with its sub-folders' content
        /// under its own path.
        /// </summary>
        public static IList<FileFolderDto> GetFoldersRecursively(string path)
        {
            var folder = new DirectoryInfo(path);
            var result = folder.GetDirectories().OrderBy(d => d.Name)
                .SelectMany(d => new[] { ToDto(d) }.Concat(GetFoldersRecursively(d.FullName)))
                .ToList();
            result.AddRange(folder.GetFiles().OrderBy(f => f.Name).Select(ToDto));
            return result;
        }

        #endregion

        #region Contents

        public static string ReadFileContent(string path)
        {
            return File.ReadAllText(path);
        }

        public static void SaveFileContent(string path, string content)
        {
            File.WriteAllText(path, content ?? string.Empty);
        }

        public static void SaveBinaryFileContent(string path, byte[] content)
        {
            File.WriteAllBytes(path, content ?? new byte[0]);
        }

        /// <summary>
        /// Adds the text to the end of the file (made when missing).
        /// </summary>
        public static void WriteTextToFile(string path, string text)
        {
            File.AppendAllText(path, text ?? string.Empty);
        }

        /// <summary>
        /// Saves what the address answers into the file.
        /// </summary>
        public static void DownloadFile(string sourceUrl, string targetPath)
        {
            using (var client = new WebClient())
            {
                client.DownloadFile(sourceUrl, targetPath);
            }
        }

        #endregion

        #region Backups

        /// <summary>
        /// Deletes the SQL dumps (*.sql, *.bak) under the backup folder older than purgeDays days
        /// from now (a negative count of days, as PurgeBackups passes it).
        /// </summary>
        public static void PurgeSqlBackups(string backupPath, int purgeDays)
        {
            if (!Directory.Exists(backupPath)) return;
            foreach (var file in new DirectoryInfo(backupPath).GetFiles("*", SearchOption.AllDirectories)
                         .Where(f => (f.Extension == ".sql" || f.Extension == ".bak") && f.CreationTime < DateTime.Now.AddDays(purgeDays)))
            {
                file.Delete();
            }
        }

        /// <summary>
        /// The date a rotated backup folder was made, read from its name (yyyyMMdd, or
        /// yyyyMMddHHmmss at its start), else the folder's creation time.
        /// </summary>
        public static RotateFolderInfo GetRotateFolderInfoFromName(string folderPath)
        {
            var folder = new DirectoryInfo(folderPath);
            DateTime date;
            var name = folder.Name;
            if (!(name.Length >= 14 && DateTime.TryParseExact(name.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                && !(name.Length >= 8 && DateTime.TryParseExact(name.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)))
            {
                date = folder.CreationTime;
            }
            return new RotateFolderInfo { FolderPath = folder.FullName, FolderCreationDate = date };
        }

        /// <summary>
        /// The first drive letter from D: to Z: that no drive of this machine uses.
        /// </summary>
        public static string ComObjectGetNextAvailableLetter()
        {
            var used = DriveInfo.GetDrives().Select(d => char.ToUpperInvariant(d.Name[0])).ToList();
            for (var letter = 'D'; letter <= 'Z'; letter++)
            {
                if (!used.Contains(letter)) return letter + ":";
            }
            return null;
        }

        /// <summary>
        /// The file at the path (its size in Length).
        /// </summary>
        public FileInfo GetFileData(string path)
        {
            return new FileInfo(path);
        }

        /// <summary>
        /// The size in bytes of the files under the folder (Item1) and their count (Item2); 0 and 0
        /// for a folder that is not there.
        /// </summary>
        public Tuple<long, int> GetFolderInfo(string path)
        {
            if (!Directory.Exists(path)) return Tuple.Create(0L, 0);
            var files = new DirectoryInfo(path).GetFiles("*", SearchOption.AllDirectories);
            return Tuple.Create(files.Sum(f => f.Length), files.Length);
        }

        #endregion

        private static FileFolderDto ToDto(FileSystemInfo info)
        {
            var file = info as FileInfo;
            return new FileFolderDto
            {
                ObjectType = file == null ? "Folder" : "File",
                Name = info.Name,
                FullPath = info.FullName,
                CreationTime = info.CreationTime,
                LastAccessTime = info.LastAccessTime,
                ModifiedTime = info.LastWriteTime,
                Size = file == null ? 0 : file.Length
            };
        }
    }

    /// <summary>
    /// A rotated backup folder and the date it was made.
    /// </summary>
    public class RotateFolderInfo
    {
        public string FolderPath { get; set; }
        public DateTime FolderCreationDate { get; set; }
    }
}
