namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Each count is a plain int and defaults to zero when not set.
    /// </summary>
    public class PanelStatsDto : StatusDto
    {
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
