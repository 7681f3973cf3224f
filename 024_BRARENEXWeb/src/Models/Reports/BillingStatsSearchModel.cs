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

        /// <summary>
        /// Which summary of the user's billing is asked for (1 all invoices, 2 paid, 3 pending, 4
        /// outgoing, 5 incoming, else the tax).
        /// </summary>
        public int AccessType { get; set; }
        public BRARENEX.Web.Models.Plan.SoldPlanSearchModel SoldPlansSearch { get; set; } = new BRARENEX.Web.Models.Plan.SoldPlanSearchModel();
        public BRARENEX.Web.Models.Invoice.InvoiceSearchModel PaymentsSearch { get; set; } = new BRARENEX.Web.Models.Invoice.InvoiceSearchModel();
    }
}
