/*
 * Reports one application pool's CPU and memory usage, along with the inherited status fields.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.ComponentModel.DataAnnotations;

    public class ApplicationPoolProcessInfoDto : StatusDto
    {
        /// <summary>
        /// DataAnnotations validation rejects a null or empty pool name.
        /// </summary>
        [Required]
        public string ApplicationPoolName { get; set; }

        public int AppPoolCPUUsage { get; set; }
        public decimal AppPoolMemoryUsage { get; set; }

    }
}
