using System;
using System.Collections.Generic;

namespace BRARENEX.Services.WCF.DataContracts
{
    /// <summary>
    /// What a server's folder holds, as the server path browser (BrowseController) shows it: its
    /// folders and files, the folders above it (Parents, the top one first) and, for a
    /// virtualization backup, the backup's listing as JSON text (Content).
    /// </summary>
    public class DirectoryContents
    {
        public DirectoryContent[] Directories { get; set; }
        public FileContent[] Files { get; set; }
        public ParentDirs[] Parents { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// A folder of the listing; Permissions names the rights the user holds on it ("Container",
    /// "Container_write", "Contained", "Contained_write", "Leaf", "Leaf_write").
    /// </summary>
    public class DirectoryContent
    {
        public string Name { get; set; }
        public List<string> Permissions { get; set; } = new List<string>();
        public DateTime? ModifiedTime { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// A file of the listing.
    /// </summary>
    public class FileContent
    {
        public string Name { get; set; }
        public FileType Type { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public bool Hidden { get; set; }
    }

    /// <summary>
    /// A folder above the listed one (or its drive); UpLink when the browser offers it as a way up.
    /// </summary>
    public class ParentDirs
    {
        public string Path { get; set; }
        public FileType FileType { get; set; }
        public bool UpLink { get; set; }
        public string DriveLetter { get; set; }
        public string DriveLabel { get; set; }
        public string Icon { get; set; }
        public bool Container { get; set; }
        public bool Container_write { get; set; }
        public bool Contained { get; set; }
        public bool Contained_Write { get; set; }
        public bool Leaf { get; set; }
        public bool Leaf_Write { get; set; }
        public DateTime? ModifiedTime { get; set; }
    }

    /// <summary>
    /// A virtualization backup's listing of one folder.
    /// </summary>
    public class Backup_FileSystemEntity
    {
        public BackupFileSystemItem[] DirectoriesFileSystemEntity { get; set; } = new BackupFileSystemItem[0];
        public BackupFileSystemItem[] FilesFileSystemEntity { get; set; } = new BackupFileSystemItem[0];
        public BackupFileSystemItem[] ParentDirectories { get; set; } = new BackupFileSystemItem[0];
    }

    /// <summary>
    /// A folder or file of a virtualization backup.
    /// </summary>
    public class BackupFileSystemItem
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public bool IsHidden { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastModificationTime { get; set; }
    }

    public enum FileType
    {
        Folder,
        File,
        Drive
    }

    public enum ServerType
    {
        Windows,
        Unix
    }

    /// <summary>
    /// An item of the browser's listing, as its script shows it.
    /// </summary>
    public class JsonDirectoryPath
    {
        public string Source { get; set; }
        public string Id { get; set; }
        public string Type { get; set; }
        public string Link { get; set; }
        public string Name { get; set; }
        public string Extension { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Icon { get; set; }
        public string StyleClass { get; set; }
        public string Modified { get; set; }
        public string Created { get; set; }
        public bool IsHidden { get; set; }
        public bool IsParent { get; set; }
        public string Container { get; set; }
        public string Container_write { get; set; }
        public string Contained { get; set; }
        public string Contained_Write { get; set; }
        public string Leaf { get; set; }
        public string Leaf_Write { get; set; }
    }

    /// <summary>
    /// A folder of the browser's listing with its items.
    /// </summary>
    public class DirectoryObj
    {
        public DirectoryObj(string path, JsonDirectoryPath[] items)
        {
            Path = path;
            Items = items;
        }

        public string Path { get; set; }
        public JsonDirectoryPath[] Items { get; set; }
    }
}
