/*
 * Input naming the files to pack into an archive; FilesName and ArchieveName are required and
 * BasePath is optional.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO
{
    public class WebsiteFilesZipDto
    {
        public string BasePath { get; set; }

        /// <summary>
        /// [Required] rejects only a null list, so an empty list still passes validation.
        /// </summary>
        [Required]
        public IList<string> FilesName { get; set; }

        [Required]
        public string ArchieveName { get; set; }
    }
}
