using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Workflow.Apis.Transactions;

namespace BRARENEX.Common.Helpers.ExchangeServer
{
    /// <summary>
    /// The mailboxes' report of an Exchange server: its custom report command run by the server's
    /// agent (reached at the server's address) with the Exchange administrator's login.
    /// </summary>
    public static class ExchangeMailboxHelper
    {
        public static List<Dictionary<string, string>> GetExchangeMailboxReport(string exchangeServerName, string username, string password, string customReport)
        {
            return ExchangeReport.Run(exchangeServerName, username, password, customReport);
        }
    }

    /// <summary>
    /// The public folders' report of an Exchange server, made like the mailboxes' one.
    /// </summary>
    public static class ExchangePublicFolderHelper
    {
        public static List<Dictionary<string, string>> GetExchangePublicFolderReport(string exchangeServerName, string username, string password, string customReport)
        {
            return ExchangeReport.Run(exchangeServerName, username, password, customReport);
        }
    }

    internal static class ExchangeReport
    {
        internal static List<Dictionary<string, string>> Run(string exchangeServerName, string username, string password, string command)
        {
            var report = new EndpointsTransaction().GetExchangeServerEndpoint(exchangeServerName)
                .CreateGenericReport(new ExchangeGenericReportInputPDto { AdminName = username, AdminPassword = password, ExchangeCommand = command });
            return report != null && report.IsSucceed ? report.Records : new List<Dictionary<string, string>>();
        }
    }
}
