/*
 * Input for uploading raw bytes; model validation rejects a missing FileName or BinaryData, while
 * BasePath may stay null.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.WebsiteIO
{
    public class WebsiteFileUploadDto
    {
        [Required]
        public string FileName { get; set; }

        public string BasePath { get; set; }

        [Required]
        public byte[] BinaryData { get; set; }
    }
}
