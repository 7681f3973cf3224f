/*
 * Holds one user's plan counts, keyed by UserId and UserName, as a status-bearing record that
 * PlansStatsListDto collects.
 */
namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class PlansStatsDto : StatusDto
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int PurchasedPlans { get; set; }
        public int SoldPlans { get; set; }
        public int SuspendedPlans { get; set; }
        public int TotalMyPlans { get; set; }
        public int TotalRecords { get; set; }
    }
}
