namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// The money a user's paid invoices brought, as the paid invoices summary shows it.
    /// </summary>
    public class BillingStatsSummaryModel
    {
        public decimal PaidMoney { get; set; }
    }
}
