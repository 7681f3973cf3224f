/*
 * Holds a zip request: the files to pack, the zip path to write and an IP address.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.IO
{
    public class FilesZipDto
    {
        public string IPAddress { get; set; }
        public IList<string> FilesPath { get; set; }
        public string ZipPath { get; set; }
    }
}
