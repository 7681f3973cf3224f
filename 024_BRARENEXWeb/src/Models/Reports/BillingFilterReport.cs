using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// A group's saved billing report filters with the form of a new one, as the billing filter
    /// reports page shows them.
    /// </summary>
    public class BillingFilterReport : TemplateModel
    {
        public IList<BillingFilterReportModel> BillingFilterReports { get; set; }
        public AddBillingFilterReportModel AddBillingFilterReportModel { get; set; }
        public string GroupName { get; set; }
    }
}
