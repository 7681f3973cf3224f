using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// Search input for the billing statistics view, keyed by user, with a free-form flag.
    /// </summary>
    public class BillingStatsSearchModel: TemplateModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string Flag { get; set; }
    }
}
