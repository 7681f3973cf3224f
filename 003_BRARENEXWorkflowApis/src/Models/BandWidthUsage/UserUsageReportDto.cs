/*
 * Carries one user's id and name with allocated and used totals, plus the inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BandWidthUsage
{
    public class UserUsageReportDto : StatusDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public double TotalAllocated { get; set; }
        public double TotalUsed { get; set; }
    }
}
