using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One filter of a billing report (by the user's child users, or by the owner's), with the cost shares of the
    /// child users it covers.
    /// </summary>
    public class BillingFilterReportItemDto
    {
        public int FilterType { get; set; }
        public string FilterName { get; set; }
        public int UserId { get; set; }
        public int OwnerId { get; set; }
        public float CurrentBillingCost { get; set; }
        public float NextBillingCost { get; set; }
        public List<BillingFilterChildUserDto> ChildUsers { get; set; }
    }

    /// <summary>
    /// A child user's share (in percent) of the current and the next month's billing.
    /// </summary>
    public class BillingFilterChildUserDto
    {
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public int SiteId { get; set; }
        public float CurrentBillingCost { get; set; }
        public float NextBillingCost { get; set; }
    }
}
