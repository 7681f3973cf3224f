/*
 * Holds search filters for database listings on top of PaginationDto's paging fields: owner, user,
 * provider, website, server role, instance and server. No attribute marks any field as required or
 * hidden, so any of them can be bound from the request.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// DatabaseSearchDto
    /// </summary>
    public class DatabaseSearchDto : PaginationDto
    {
        
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public string DatabaseName { get; set; }
        public string Provider { get; set; }
        public string DatabaseUserName { get; set; }
        public string WebsiteName { get; set; }
        public int WebsiteId { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        public string Flag { get; set; }
        public int DatabaseUserId { get; set; }
        public string OwnerName { get; set; }
        public string ServerName { get; set; }
    }
}
