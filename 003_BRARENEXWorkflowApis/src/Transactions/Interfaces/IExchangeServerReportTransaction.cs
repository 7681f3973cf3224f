/*
 * Declares mailbox statistics and list reports, and custom report saving, search, reading,
 * generation, update and deletion.
 */
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeServerReportTransaction
    {
        MailboxStatsReportDto GetExchangeServerMailboxStatsReport(MailboxReportSearchDto search);

        ExchangeMailboxReportListDto GetExchangeServerMailboxListReport(MailboxReportSearchDto search);
      
        /// <summary>
        /// Returns the saved DTO type, while UpdateExgCustomReport takes the same type but returns
        /// only a StatusDto.
        /// </summary>
        ExchangeCustomReportDto SaveExchangeCustomReport(ExchangeCustomReportDto input);

        ExchangeCustomReportsDto GetAllExchangeCustomReports(ExchangeCustomReportSearchDto exchangeCustomReport);

        ExchangeCustomReportDto GetCustomReportDetails(int reportId);

        ExchangeGenericReportListDto CreateGenericReport(int reportId);

        StatusDto DeleteCustomReport(int reportId, int apiUserId);

        StatusDto UpdateExgCustomReport(ExchangeCustomReportDto exgReportDto);
        
    }
}
