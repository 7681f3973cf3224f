namespace BRARENEX.Web.Models.IO
{
    using System;
    using BRARENEX.Web.Models.Shared;
    /// <summary>
    /// Inherits StatusModel, so every file or folder result also carries status fields. A DateTime
    /// left unset stays DateTime.MinValue rather than null.
    /// </summary>
    public class FileFolderModel:StatusModel
    {
        public string ObjectType { get; set; }

        public string Name { get; set; }

        public string FullPath { get; set; }
        /// <summary>
        /// The folder a click on the item in the folder tree opens.
        /// </summary>
        public string BasePath { get; set; }
        /// <summary>
        /// The text the folder tree shows for the item.
        /// </summary>
        public string DisplayText { get; set; }

        public DateTime CreationTime { get; set; }

        public DateTime LastAccessTime{ get; set; }

        public DateTime ModifiedTime { get; set; }

        /// <summary>
        /// Size is a double, while the byte counts below are long integers.
        /// </summary>
        public double Size { get; set; }

        public string FileData { get; set; }

        public string NewPath { get; set; }

        /// <summary>
        /// Raw content can travel in BinaryData alongside the text FileData. BinaryDataLength is a
        /// separate value that the model does not keep in step with the array.
        /// </summary>
        public byte[] BinaryData { get; set; }

        public long BinaryDataLength{ get; set; }

        public string ZipFilePath { get; set; }

        public string FilesList { get; set; }

        public string FileFilter { get; set; }

        public long SCBytes { get; set; }

        public long CSBytes { get; set; }

        public bool LatestOnly { get; set; }
    }
}
