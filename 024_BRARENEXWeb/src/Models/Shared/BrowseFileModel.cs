/*
 * Adds folder name, file name and type strings to whatever TemplateModel carries.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class BrowseFileModel:TemplateModel
    {
        public string FolderName { get; set; }
        public string FileName { get; set; }
        public string Type { get; set; }
    }
}
