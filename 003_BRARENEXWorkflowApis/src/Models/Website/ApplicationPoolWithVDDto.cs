/*
 * Extends the application pool settings with a website name, a virtual directory name and its root
 * path, and CPU and memory usage figures. The two directory fields are dropped from the JSON when
 * null.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using Newtonsoft.Json;

    public class ApplicationPoolWithVDDto:ApplicationPoolDto
    {
        public string WebsiteName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualDirectoryName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirDirectoryRootPath { get; set; }

        public int AppPoolCPUUsage { get; set; }
        public decimal AppPoolMemoryUsage { get; set; }
    }
}
