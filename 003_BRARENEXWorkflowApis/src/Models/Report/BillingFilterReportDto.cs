using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One saved billing report filter of a user.
    /// </summary>
    public class BillingFilterReportDto : StatusDto
    {
        public int BillingFilterReportId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Links the saved filter to its report group, which is how saved filters are grouped for a
        /// user.
        /// </summary>
        public int BillingReportGroupId { get; set; }
        public string UserName { get; set; }
        public string ReportName { get; set; }
        public string DisplayName { get; set; }
        public string ReportDescription { get; set; }
        public string FilterUrl { get; set; }
        public string ReportUrl { get; set; }
        public int DisplayIndex { get; set; }
        public bool IsDefault { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int OwnerId { get; set; }
        public int ReportId { get; set; }
        public string Attribute1 { get; set; }
        public string Attribute2 { get; set; }
        public string Attribute3 { get; set; }
        public List<BillingFilterReportItemDto> FilterItems { get; set; }
        public float NextBillingCost { get; set; }
        public float CurrentBillingCost { get; set; }
    }
}
