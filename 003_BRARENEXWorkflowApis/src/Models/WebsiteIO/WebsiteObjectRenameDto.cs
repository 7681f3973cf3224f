/*
 * Input for renaming a file or folder under an optional BasePath, where both names must be
 * non-empty strings.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO
{
    public class WebsiteObjectRenameDto
    {
        [Required]
        public string ObjectName { get; set; }

        [Required]
        public string ObjectNewName { get; set; }

        public string BasePath { get; set; }
        /// <summary>
        /// Defaults to true, so omitting IsFile means the object counts as a file.
        /// </summary>
        public bool IsFile { get; set; } = true;
    }
}
