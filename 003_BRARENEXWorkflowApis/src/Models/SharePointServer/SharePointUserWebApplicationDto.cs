/*
 * Describes one SharePoint web application linked to a user: its name, server role and host
 * server, who added it, and flags for assignment and deletion.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using System.ComponentModel.DataAnnotations;

    public class SharePointUserWebApplicationDto
    {
        public int SharePointWebApplicationId { get; set; }

        [Required]
        public string SharePointWebApplicationName { get; set; }

        /// <summary>
        /// Required never fails on a non-nullable int, so zero is accepted.
        /// </summary>
        [Required]
        public int ServerRoleId { get; set; }

        public bool IsDeleted { get; set; }

        public int AddedBy { get; set; }

        public int UserId { get; set; }

        public string ServerIp { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// Whether the web application is assigned to the user asked about.
        /// </summary>
        public bool IsAssigned { get; set; }
    }
}
