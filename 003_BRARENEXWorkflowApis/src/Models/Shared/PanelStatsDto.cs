/*
 * Carries panel statistics as plain integer counts on top of the StatusDto base. Nothing here
 * computes them, so every count stays zero until a caller sets it.
 */
namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class PanelStatsDto : StatusDto
    {
        /// <summary>
        /// Counts of the panel's users, websites, applications and back-end users.
        /// </summary>
        public int PanelUsersCount { get; set; }
        public int WebsitesCount { get; set; }
        public int AppsCount { get; set; }
        public int BackendUsersCount { get; set; }

        /// <summary>
        /// This second group of counts has no Count suffix in its names and is not covered by the
        /// summary above.
        /// </summary>
        public int Customers { get; set; }
        public int StaffMembers { get; set; }
        public int ServicePlans { get; set; }
        public int SoldPlans { get; set; }
        public int Messages { get; set; }
        public int ClientTickets { get; set; }
        public int MyTickets { get; set; }
        public int SubscribedPlans { get; set; }
    }
}
