/*
 * Holds one billing filter report entry with its ids, user and display names, description, filter
 * and report URLs, sort position and default flag, plus the status fields inherited from
 * StatusModel.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class BillingFilterReportModel : StatusModel
    {       
        public int BillingFilterReportId { get; set; }

        public int UserId { get; set; }

        public int BillingReportGroupId { get; set; }

        public string UserName { get; set; }

        public string ReportName { get; set; }

        public string DisplayName { get; set; }

        public string ReportDescription { get; set; }

        public string FilterUrl { get; set; }

        public string ReportUrl { get; set; }

        /// <summary>
        /// Plain int position; nothing here enforces a range or uniqueness.
        /// </summary>
        public int DisplayIndex { get; set; }

        public bool IsDefault { get; set; }
    }
}
