using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Report;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Billing reports and invoice, income, funds and cash flow statistics.
    /// </summary>
    public interface IBillingReportTransaction
    {
        BillingReportsDto GetBillingReport(BillingReportSearchDto billingReportSearch);
        InvoiceStatsDto GetOwnerInvoiceStats(int ownerId);
        IncomeStatsDto GetOwnerIncomeStats(int ownerId);
        InvoiceStatsDto GetUserInvoiceStats(int userId);
        FundsStatsDto GetUserFundsStats(int userId);
        UsersMultiplierDto GetUsersMultiplier(int userId);
        /// <summary>
        /// Owner statistics describe billing toward child users, and user statistics describe
        /// billing toward the owner.
        /// </summary>
        OwnerbillingStatsTowardChildsDto GetOwnerbillingStats(int ownerId);
        UserbillingStatsTowardOwnerDto GetUserbillingStats(int userId);
        BiilingStatsReportDto GetIncomeStats(BillingStatsSearchDto billingStatsSearchDto);
        BiilingStatsReportDto GetCashFlowStats(BillingStatsSearchDto billingStatsSearchDto);
        BillingFilterReportsDto GetUserBillingFilterReports(BillingFilterReportSearchDto searchDto);
        BillingFilterReportDto AddBillingReportFilter(BillingFilterReportDto userBillingReportDto);
        BillingFilterReportDto GetBillingReportFilterDetail(int reportId);
    }
}
