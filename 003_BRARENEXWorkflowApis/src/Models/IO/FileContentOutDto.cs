/*
 * Holds the file content returned by a read, with the status fields it inherits from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FileContentOutDto : StatusDto
    { 
        public byte[] BinaryData { get; set; }
        public string TextData { get; set; }
    }
}
