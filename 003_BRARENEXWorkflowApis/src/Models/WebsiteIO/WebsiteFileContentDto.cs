/*
 * Input for a website file's text content, where data annotations require only FileName.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO
{
    public class WebsiteFileContentDto
    {
        [Required]
        public string FileName { get; set; }

        public string BasePath { get; set; }
        public string TextData { get; set; }
        /// <summary>
        /// Defaults to true, so a request that omits IsFile counts as a file.
        /// </summary>
        public bool IsFile { get; set; } = true;
    }
}
