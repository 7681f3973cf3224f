/*
 * Groups the inputs of a file or folder lookup: a starting path, skip and size options kept as
 * short values, recursion and exist flags, and the target server and repository.
 */
namespace BRARENEX.Web.Models.IO
{

    public class FileFolderSearchModel
    {
        public string BasePath { get; set; }

        public short SkipFolders { get; set; }

        public short SkipFiles { get; set; }

        public short ShowSize { get; set; }

        public bool Recursive { get; set; }

        public bool FailOnExist { get; set; }

        public string Ip { get; set; }

        public string ServerType { get; set; }

        public bool IsVirtualization { get; set; }

        public int ServerId { get; set; }

        public int RepositoryId { get; set; }

    }
}
