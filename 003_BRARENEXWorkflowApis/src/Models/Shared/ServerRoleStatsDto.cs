/*
 * Pairs a server role name with a count as one status-bearing entry.
 */
namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ServerRoleStatsDto:StatusDto
    {
        public string RoleName { get; set; }
        public int Count { get; set; }
    }
}
