/*
 * Holds one disk's name, file system, and size, free and used amounts, plus inherited status
 * members.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class DiskDto : StatusDto
    {
        public string Name { get; set; }
        public string FileSystem { get; set; }
        public double Size { get; set; }
        public double Free { get; set; }
        public double Used { get; set; }
    }

}
