namespace BRARENEX.Workflow.Apis.Transactions
{
    using System.Collections.Generic;
    using AutoMapper;
    using Common.Enums;
    using Common.Helpers.ExchangeServer;
    using DAL.Core;
    using BRARENEX.Common.Constants;
    using Interfaces;
    using Models.ExchangeServer;
    using Models.Shared;
    using Resources;
    using EF = DAL;

    /// <summary>
    /// Transaction for Exchange server
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Transactions.TransactionBase" />
    /// <seealso cref="IExchangeServerReportTransaction" />
    public partial class ExchangeServerReportTransaction : TransactionBase, IExchangeServerReportTransaction
    {

        /// <summary>
        /// The endpoints dependency
        /// </summary>
        private IEndpointsTransaction endpoints;

        /// <summary>
        /// Gets or sets the endpoints dependency
        /// </summary>
        /// <value>
        /// The endpoints dependency
        /// </value>
        public IEndpointsTransaction Endpoints
        {
            // Endpoints is set from outside through this property rather than through a
            // constructor; when none was assigned, the EndpointsTransaction is made.
            get { return this.endpoints ?? (this.endpoints = new EndpointsTransaction()); }
            set { this.endpoints = value; }
        }

        /// <summary>
        /// Gets the exchange server mailbox stats report.
        /// </summary>
        /// <param name="search">The search object.</param>
        /// <returns>
        /// Mailbox Stats Report
        /// </returns>
        public MailboxStatsReportDto GetExchangeServerMailboxStatsReport(MailboxReportSearchDto search)
        {
            // Every public entry point routes through ExecuteFunc from TransactionBase, so the
            // work inside the lambda runs under whatever handling that base method applies.
            return this.ExecuteFunc(() => this.GetExchangeServerMailboxFullStatsReportProcess(search));
        }

        /// <summary>
        /// Gets the exchange server mailbox list report.
        /// </summary>
        /// <param name="search">The search Dto.</param>
        /// <returns>
        /// Mailbox List Stats Report Dto
        /// </returns>
        public ExchangeMailboxReportListDto GetExchangeServerMailboxListReport(MailboxReportSearchDto search)
        {
            return this.ExecuteFunc(() => this.GetExchangeServerMailboxListReportProcess(search));
        }

        /// <summary>
        /// Saves the custom report.
        /// </summary>
        /// <param name="exchangeCustomReport">The exchange custom report.</param>
        /// <returns>Exchange custom report dto</returns>
        public ExchangeCustomReportDto SaveExchangeCustomReport(ExchangeCustomReportDto exchangeCustomReport)
        {
            return this.ExecuteFunc(() => this.SaveCustomExchangeReport(exchangeCustomReport));
        }

        /// <summary>
        /// Updates the exg custom report.
        /// </summary>
        /// <param name="exchangeCustomReport">The exchange custom report.</param>
        /// <returns>Status dto</returns>
        public StatusDto UpdateExgCustomReport(ExchangeCustomReportDto exchangeCustomReport)
        {
            return this.ExecuteFunc(() => this.UpdateExchangeCustomReport(exchangeCustomReport));
        }

        /// <summary>
        /// Gets all exchange custom reports.
        /// </summary>
        /// <param name="exchangeCustomReport">The exchange custom report.</param>
        /// <returns>Exchange server custom status dto</returns>
        public ExchangeCustomReportsDto GetAllExchangeCustomReports(ExchangeCustomReportSearchDto exchangeCustomReport)
        {
            return this.ExecuteFunc(() => this.GetAllExchangeCustomReportList(exchangeCustomReport));
        }

        /// <summary>
        /// Creates the generic report.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <returns>Exchange report dto</returns>
        public ExchangeGenericReportListDto CreateGenericReport(int reportId)
        {
            return this.ExecuteFunc(() => this.CreateGenericExchangeReport(reportId));
        }

        /// <summary>
        /// Gets the custom report details.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <returns>Exchange custom report dto</returns>
        public ExchangeCustomReportDto GetCustomReportDetails(int reportId)
        {
            return this.ExecuteFunc(() => this.GetCustomReportDetailsById(reportId));
        }


        /// <summary>
        /// Deletes the custom report.
        /// </summary>
        /// <param name="reportId">The report identifier.</param>
        /// <param name="apiUserId">The current user id.</param>
        /// <returns>Status dto</returns>
        public StatusDto DeleteCustomReport(int reportId, int apiUserId)
        {
            // The caller's user id is passed along with the report id, so the delete can be tied
            // to the user who requested it.
            return this.ExecuteFunc(() => this.DeleteCustomReportById(reportId, apiUserId));
        }


        #region Helpers

        /// <summary>
        /// Exchanges the server custom report.
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        /// <param name="serverId">The server identifier.</param>
        /// <param name="customReport">The custom report.</param>
        /// <param name="reportName">Name of the report.</param>
        /// <returns>Bool</returns>
        private bool ExchangeServerCustomReport(int clientId, string serverId, string customReport, string reportName)
        {
            // The lookup runs before the report name is checked, so a call with an unknown report
            // name still fetches the server record even though it will return false.
            var exchangeServer = Endpoints.GetExchangeServer(clientId, serverId);

            // Only the two report names below produce a report. Any other name, including null,
            // skips the switch and returns false. A null reportName is a valid switch value and
            // does not throw.
            switch (reportName)
            {
                case ExchangeReportConstants.AllMailboxCustomReport:
                    // If no server record is found for this client and server id, the case falls
                    // through to break and the method returns false instead of throwing. A false
                    // result therefore covers both a missing server and an unsupported report
                    // name.
                    if (exchangeServer != null)
                    {
                        // The helper's result is discarded. True here means only that the call
                        // returned without throwing, not that the report holds any rows.
                        ExchangeMailboxHelper.GetExchangeMailboxReport(exchangeServer.ExchangeServerName, exchangeServer.Username, exchangeServer.Password, customReport);
                        return true;
                    }

                    break;
                // This case has the same rule as the mailbox case: with no server record it falls
                // through to return false.
                case ExchangeReportConstants.AllPublicFolders:
                    if (exchangeServer != null)
                    {
                        ExchangePublicFolderHelper.GetExchangePublicFolderReport(exchangeServer.ExchangeServerName, exchangeServer.Username, exchangeServer.Password, customReport);
                        return true;
                    }

                    break;
            }

            return false;
        }
        #endregion
    }
}
