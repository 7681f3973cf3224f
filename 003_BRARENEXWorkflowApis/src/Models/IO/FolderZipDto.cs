/*
 * Holds the source folder path and the destination path for zipping a folder.
 */
namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FolderZipDto
    {
        public string SourcePath { get; set; }
        public string DestinationPath { get; set; }
    }
}
