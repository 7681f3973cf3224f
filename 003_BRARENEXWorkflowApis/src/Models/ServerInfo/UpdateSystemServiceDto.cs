/*
 * Request that names one service to update, by ServiceName.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ServerInfo
{
    public class UpdateSystemServiceDto
    {
        /// <summary>
        /// Required fails model validation for a null ServiceName, and by default also for an empty
        /// or whitespace-only one.
        /// </summary>
        [Required]
        public string ServiceName { get; set; }
    }
}
