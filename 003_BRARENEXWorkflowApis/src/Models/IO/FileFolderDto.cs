/*
 * Carries one file or folder entry as settable properties: kind, name, paths, timestamps, size,
 * and content as text or bytes.
 */
using System;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FileFolderDto
    {
        public string ObjectType { get; set; }
        public String Name { get; set; }
        public String FullPath { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastAccessTime { get; set; }
        public DateTime ModifiedTime { get; set; }
        public double Size { get; set; }
        public string FileData { get; set; }
        public string NewPath { get; set; }
        public byte[] BinaryData { get; set; }
        /// <summary>
        /// Set apart from BinaryData; nothing here keeps the two equal.
        /// </summary>
        public long BinaryDataLength { get; set; }
    }
}
