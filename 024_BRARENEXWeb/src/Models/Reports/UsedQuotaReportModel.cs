/*
 * Describes consumed quota: one row per role and resource with its provider, type and quantity,
 * and a report that lists the rows alongside inherited status.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    public class ConsumedQuotaResourceModel
    {
        public string RoleName { get; set; }
        public string ResourceName { get; set; }
        public string ResourceDisplayName { get; set; }
        public string ProviderName { get; set; }
        public string ResourceType { get; set; }
        public int Quantity { get; set; }
    }

    public class ConsumedQuotaReportModel : Shared.StatusModel
    {
        public List<ConsumedQuotaResourceModel> ReportResources { get; set; }
    }
}
