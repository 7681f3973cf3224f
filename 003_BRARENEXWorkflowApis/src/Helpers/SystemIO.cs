using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.IO.Browse;
using File = BRARENEX.Workflow.Apis.Models.IO.Browse.File;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The drives and folders of the machine the back end runs on.
    /// </summary>
    public static class SystemIO
    {
        public static IEnumerable<string> GetSystemDrives()
        {
            return DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.Name);
        }

        /// <summary>
        /// The folders, then the files, of the folder the search names (those it skips left out).
        /// </summary>
        public static IEnumerable<File> GetAllFilesAndFolders(FileFolderSearchDto search)
        {
            var directory = new DirectoryInfo(search.Path);
            var folders = search.SkipFolders ? Enumerable.Empty<FileSystemInfo>() : directory.GetDirectories().OrderBy(d => d.Name);
            var files = search.SkipFiles ? Enumerable.Empty<FileSystemInfo>() : directory.GetFiles().OrderBy(f => f.Name);
            return folders.Concat(files).Select(x => new File
            {
                Name = x.Name,
                IsDir = x is DirectoryInfo,
                Path = search.Path
            });
        }
    }
}
