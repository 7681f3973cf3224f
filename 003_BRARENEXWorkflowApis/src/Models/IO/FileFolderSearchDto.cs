/*
 * Holds the options for browsing or searching files and folders on a server. FreeSearch names the
 * server role and the folder under its root. The boolean flags all default to true.
 */
using Newtonsoft.Json;


namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FileFolderSearchDto {
        /// <summary>
        /// Every flag starts true. A deserializer that builds the object through this constructor
        /// leaves a flag true unless the request sets it to false.
        /// </summary>
        public FileFolderSearchDto()
        {
            LatestOnly = true;
            SkipFolders = true;
            SkipFiles = true;
            ShowSize = true;
            Recursive = true;
            FailOnExist = true;
            RemoteServer = true;
            IsVirtualization = true;
        }
        public string BasePath { get; set; }
        /// <summary>
        /// The server role whose folders are browsed ("serverrole:ID", or the id alone), and the folder under its root.
        /// </summary>
        public string FreeSearch { get; set; }
        public string Path { get; set; }
        public bool LatestOnly { get; set; }
        public bool SkipFolders { get; set; }
        public bool SkipFiles { get; set; }
        public bool ShowSize { get; set; }
        public bool Recursive { get; set; }
        public bool FailOnExist { get; set; }
        public bool RemoteServer { get; set; }
        public string Ip { get; set; }
        public string ServerType { get; set; }
        public bool IsVirtualization { get; set; }
        public int ServerId { get; set; }
        public int RepositoryId { get; set; }
    }
}
