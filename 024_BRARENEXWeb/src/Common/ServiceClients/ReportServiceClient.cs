#pragma warning disable 1591

namespace BRARENEX.Web.Common.ServiceClients
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.Helpers.Strings;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.ExchangeServer;
    using BRARENEX.Web.Models.Reports;
    using BRARENEX.Web.Models.Shared;
    using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

    /// <summary>
    /// Wrapper for the Report API covering quota, billing, income, expenses, invoices, mail server
    /// statistics, custom and dynamic reports, and report filters. Every method only builds a URL
    /// from BaseUri and calls Get or Post, so the route text must match the API route exactly
    /// (the billing ones are the back end's reports/billing routes).
    /// </summary>
    public class ReportServiceClient : ServiceClientBase
    {
        #region **************Billing Stuff***************
        #region Quota stuff

        public QuotaReportModel GetQuotaReport(QuotaReportSearchModel quotaReportSearchModel)
        {
            var _url = new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/quota");
            return HttpRequestHelper<QuotaReportModel, QuotaReportSearchModel>.Instance.Urlsetting(_url, quotaReportSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The resourceNames argument is concatenated into the query string without encoding. A
        /// value holding '&amp;', '=', '#' or spaces changes how the API reads the parameters. A
        /// null value yields an empty resourceNames parameter.
        /// </summary>
        public QuotaReportModel GetAllocatedResourcesQuotaReport(string resourceNames, int userId = 0)
        {
            // The back end's allocated-resource report route. For example, resourceNames "Disk" and userId 5 produce
            // ".../reports/quota/5/allocated-resource-report?resourceNames=Disk" (no user segment for userId 0).
            var _url = BaseUri + "reports/quota/" + (userId > 0 ? userId + "/" : "") + "allocated-resource-report?resourceNames=" + resourceNames;
            return Get<QuotaReportModel>(_url);
        }


        #endregion
        #region Billing stuff

        public BillingReportsModel GetBillingReport(BillingReportSearchModel billingReportSearchModel)
        {
            var _url = new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/billing/customer-report");
            return HttpRequestHelper<BillingReportsModel, BillingReportSearchModel>.Instance.Urlsetting(_url, billingReportSearchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        #endregion
        #endregion

        #region **************Income Stuff****************

        public IncomeStatsModel GetOwnerIncomeStats(int userId)
        {
            var _url = BaseUri + "api/Report/GetOwnerIncomeStats?userId=" + userId;
            return Get<IncomeStatsModel>(_url);
        }

        public FundsStatsModel GetClientWalletStats(int userId)
        {
            var _url = BaseUri + "api/Report/GetClientWalletStats?userId=" + userId;
            return Get<FundsStatsModel>(_url);
        }
        #endregion

        #region **************Expenses Stuff**************

        /// <summary>
        /// The "Ownerbilling" and "Userbilling" casing in these method names and routes must match
        /// the API routes and model types as written.
        /// </summary>
        public OwnerbillingStatsTowardChildsModel GetOwnerbillingStatsTowardsChild(int userId)
        {
            var _url = BaseUri + "reports/billing/" + userId + "/child-stats";
            return Get<OwnerbillingStatsTowardChildsModel>(_url);
        }

        public UserbillingStatsTowardOwnerModel GetUserbillingStatsTowardOwner(int userId)
        {
            var _url = BaseUri + "reports/billing/" + userId + "/user-stats";
            return Get<UserbillingStatsTowardOwnerModel>(_url);
        }
        #endregion

        #region **************Invoices Stuff**************

        public InvoiceStatsModel GetOwnerInvoiceStats(int userId)
        {
            var _url = BaseUri + "api/Report/GetOwnerInvoiceStats?userId=" + userId;
            return Get<InvoiceStatsModel>(_url);
        }

        public InvoiceStatsModel GetClientInvoiceStats(int userId)
        {
            var _url = BaseUri + "reports/billing/" + userId + "/client-invoice-stats";
            return Get<InvoiceStatsModel>(_url);
        }
        #endregion

        #region ***************Exchange Server Reports ****************

        /// <summary>
        /// Gets the Mailbox report
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        public MailboxStatsReportModel GetExchangeServerMailboxStatsReport(int serverRoleId)
        {
            // This report is selected by server role id, not by user.
            var _url = BaseUri + "reports/exchange/" + serverRoleId + "/mailbox";
            return Get<MailboxStatsReportModel>(_url);
        }

        #region  STASTICS

        /// <summary>
        /// Gets the mailbox Stastics
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public ExchangeMailboxReportListModel GetExchangeServerMailboxListReport(MailboxReportSearchModel search)
        {
            var _url = BaseUri + "reports/exchange/" + search.ServerRoleId + "/mailbox-list?MailDomainId=" + search.MailDomainId + "&OrganizationId=" + search.OrganizationId + "&OwnerId=" + search.OwnerId + "&CurrentPage=" + search.CurrentPage + "&PageSize=" + search.PageSize;
            return Get<ExchangeMailboxReportListModel>(_url);
        }



        #endregion

        #region CUSTOM REPORTS (LARGE MAILBOX ETC)
        /// <summary>
        /// saves the custom report
        /// </summary>
        /// <param name="exgReportModel"></param>
        /// <returns></returns>
        public ExchangeCustomReportModel SaveExchangeCustomReport(ExchangeCustomReportModel exgReportModel)
        {
            // The saved report model is returned, so callers can take any server-assigned values
            // from it instead of the model they sent; a refusal (a required field left out) carries its reason.
            return SendStatus<ExchangeCustomReportModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/exchange/custom-report"), exgReportModel);
        }

        /// <summary>
        /// Updates custom reports 
        /// </summary>
        /// <param name="exgReportModel"></param>
        /// <returns></returns>
        public StatusModel UpdateExgCustomReport(ExchangeCustomReportModel exgReportModel)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/exchange/custom-report/" + exgReportModel.ReportId), exgReportModel);
        }

        /// <summary>
        /// Get all exchange custom reports
        /// </summary>
        /// <param name="customeReportSearch"></param>
        /// <returns></returns>
        public ExchangeCustomReportsModel GetAllExchangeCustomReports(ExchangeCustomReportSearchModel customeReportSearch)
        {
            var _url = BaseUri + "reports/exchange/custom-report?ReportName=" + System.Uri.EscapeDataString(customeReportSearch.ReportName ?? string.Empty) + "&CurrentPage=" + customeReportSearch.CurrentPage + "&PageSize=" + customeReportSearch.PageSize;
            return Get<ExchangeCustomReportsModel>(_url);
        }

        /// <summary>
        /// Gets the custom report details
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public ExchangeCustomReportModel GetCustomReportDetails(int reportId)
        {
            var _url = BaseUri + "reports/exchange/custom-report/" + reportId;
            return Get<ExchangeCustomReportModel>(_url);
        }

        /// <summary>
        /// Creates the custom report based on the report id
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public ExchangeGenericReportListModel CreateGenericReport(int reportId)
        {
            // Runs the stored custom report definition on the server and returns its rows. Only
            // the report id is sent.
            var _url = BaseUri + "reports/exchange/custom-report/" + reportId + "/view-result";
            return Get<ExchangeGenericReportListModel>(_url);
        }

        /// <summary>
        /// Deletes the custom report 
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public StatusModel DeleteCustomReport(int reportId)
        {
            var _url = BaseUri + "reports/exchange/custom-report/" + reportId;
            return DeleteResponse<StatusModel>(_url).GenericResult;
        }
        #endregion

        #endregion

        #region ***************Dynamic Reports*****************

        #region Dynamic Reports
        /// <summary>
        /// Gets all the consumed resources report
        /// </summary>
        /// <returns></returns>
        public ConsumedQuotaReportModel GetConsumedResources()
        {
            // Takes no user argument, so the API decides whose usage to return.
            var _url = BaseUri + "reports/quota/consumed";
            return Get<ConsumedQuotaReportModel>(_url);
        }

        /// <summary>
        /// Gets the daily Resource usage data
        /// </summary>
        /// <returns></returns>
        public DailyResUsageReportModel GetDailyConsumedResources()
        {
            var _url = BaseUri + "reports/quota/daily-consumed";
            return Get<DailyResUsageReportModel>(_url);
        }

        /// <summary>
        /// Gets the monthly consumed resources
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DailyResUsageReportModel GetMonthlyConsumedResources(int userId = 0)
        {
            // With the default userId, the URL still sends "userId=0".
            var _url = BaseUri + "reports/quota/monthly-consumed?userId=" + userId;
            return Get<DailyResUsageReportModel>(_url);
        }

        /// <summary>
        /// Gets the Panel Summary
        /// </summary>
        /// <returns></returns>
        public PanelStatsModel GetPanelSummary()
        {
            var _url = BaseUri + "reports/panel-summary";
            return Get<PanelStatsModel>(_url);
        }

        /// <summary>
        /// Gets all the dynamic Reports
        /// </summary>
        /// <param name="searchModel"></param>
        /// <returns></returns>
        public DynamicReportsListModel GetAllDynamicReports(DynamicReportsSearchModel searchModel)
        {
            var _url = new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/dynamic-reports");
            return HttpRequestHelper<DynamicReportsListModel, DynamicReportsSearchModel>.Instance.Urlsetting(_url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


        /// <summary>
        /// Gets the Dynamic report detail
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public DynamicReportsModel GetDynamicReportDetail(int reportId)
        {
            var _url = BaseUri + "reports/dynamic-reports/" + reportId;
            return Get<DynamicReportsModel>(_url);
        }

        /// <summary>
        /// Gets the result of dynamic report
        /// </summary>
        /// <param name="searchModel"></param>
        /// <returns></returns>
        public DynamicReportResultModel GetDynamicReport(DynamicReportsSearchModel searchModel)
        {
            // Shares DynamicReportsSearchModel with GetAllDynamicReports. The same model type
            // lists report definitions there and returns report results here, depending only on
            // the route (the report's name, its filter in the query).
            var _url = BaseUri + "reports/" + System.Uri.EscapeDataString(searchModel.SearchString ?? string.Empty) + "?CurrentPage=" + searchModel.CurrentPage + "&PageSize=" + searchModel.PageSize
                + "&FilterId=" + (searchModel.FilterCollection?.Select(f => f.FilterId).FirstOrDefault() ?? 0);
            return Get<DynamicReportResultModel>(_url);
        }

        /// <summary>
        /// Gets the Dynamic report columns
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public DynamicReportsColumnsModel GetDynamicReportColumns(int reportId)
        {
            var _url = BaseUri + "reports/dynamic-reports/" + reportId + "/columns";
            return Get<DynamicReportsColumnsModel>(_url);
        }

        /// <summary>
        /// Gets the Billing Daily stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetDailyIncomeStats()
        {
            var _url = BaseUri + "reports/billing/incomestats/daily";
            return Get<BillingStatsReportModel>(_url);
        }

        /// <summary>
        /// Adds the report filter
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        public DynamicReportFilterModel AddDynamicReportFilter(DynamicReportFilterModel filterModel)
        {
            var _url = BaseUri + "reports/dynamic-reports/" + filterModel.ReportId + "/filters";
            // Returns the stored filter model rather than a status, so callers can read values the
            // server filled in.
            return Post<DynamicReportFilterModel, DynamicReportFilterModel>(_url, filterModel);
        }

        /// <summary>
        /// Gets the weekly stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetWeeklyIncomeStats()
        {
            var _url = BaseUri + "reports/billing/incomestats/weekly";
            return Get<BillingStatsReportModel>(_url);
        }

        /// <summary>
        /// Gets the Monthly income stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetMonthlyIncomeStats()
        {
            var _url = BaseUri + "reports/billing/incomestats/monthy";
            return Get<BillingStatsReportModel>(_url);
        }


        /// <summary>
        /// Gets the daily cashflow stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetDailyCashFlowStats()
        {
            var _url = BaseUri + "reports/billing/cashflow/daily";
            return Get<BillingStatsReportModel>(_url);
        }


        /// <summary>
        /// Gets the weekly cashflow stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetWeeklyCashFlowStats()
        {
            var _url = BaseUri + "reports/billing/cashflow/weekly";
            return Get<BillingStatsReportModel>(_url);
        }

        /// <summary>
        /// Gets the monthly cashflow stats
        /// </summary>
        /// <returns></returns>
        public BillingStatsReportModel GetMonthlyCashFlowStats()
        {
            var _url = BaseUri + "reports/billing/cashflow/monthy";
            return Get<BillingStatsReportModel>(_url);
        }


        #endregion

        #region BILLING REPORTS

        /// <summary>
        /// Gets all the billing reports filter
        /// </summary>
        /// <param name="searchModel"></param>
        /// <returns></returns>
        public BillingFilterReportsModel GetAllBillingFilterReports(BillingFilterReportSearchModel searchModel)
        {
            var _url = new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/billing/filters");
            return HttpRequestHelper<BillingFilterReportsModel, BillingFilterReportSearchModel>.Instance.Urlsetting(_url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Adds the report filter
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        public BillingFilterReportModel AddBillingReportFilter(BillingFilterReportModel filterModel)
        {
            var _url = BaseUri + "reports/billing/filters";
            // Same pattern as AddDynamicReportFilter, but posts to the billing filter route with
            // the billing filter model.
            return Post<BillingFilterReportModel, BillingFilterReportModel>(_url, filterModel);
        }

        /// <summary>
        /// Gets the billing report filter details
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public BillingFilterReportModel GetBillingReportFilterDetails(int reportId)
        {
            var _url = BaseUri + "reports/billing/filters/" + reportId;
            return Get<BillingFilterReportModel>(_url);
        }
        #endregion

        /// <summary>
        /// The columns an Exchange custom report can show for the selected mailbox server roles: the fields of a
        /// role's mailbox list report, once for each role (so two roles give columns of the same name).
        /// </summary>
        public IList<ExchReportColumnModel> GetReportColumns(IList<int> mailboxRoleIds)
        {
            return (from roleId in mailboxRoleIds ?? new List<int>()
                    from property in typeof(ExchangeMailboxReportModel).GetProperties().Where(p => p.DeclaringType == typeof(ExchangeMailboxReportModel))
                    select new ExchReportColumnModel
                    {
                        ColumnName = property.Name,
                        TranslatedName = property.Name.SplitCapital(),
                        ServerRoleId = roleId
                    }).ToList();
        }

        /// <summary>
        /// The result of an Exchange custom report as text to download: its records as comma separated lines, or as
        /// an XML document when DownloadType is "XML".
        /// </summary>
        public string GenerateCustomReportText(ExchangeCustomReportModel exgReportModel)
        {
            var records = CreateGenericReport(exgReportModel.ReportId)?.Records ?? new List<Dictionary<string, string>>();
            if (exgReportModel.DownloadType == "XML")
            {
                return new XElement("Report", records.Select(record => new XElement("Record",
                    record.Select(field => new XElement(XmlConvert.EncodeName(field.Key), field.Value))))).ToString();
            }
            var columns = records.SelectMany(record => record.Keys).Distinct().ToList();
            var lines = new[] { string.Join(",", columns) }
                .Concat(records.Select(record => string.Join(",", columns.Select(c => record.TryGetValue(c, out var value) ? value : string.Empty))));
            return string.Join("\n", lines);
        }

        #region ************* FILTER STUFF****************

        /// <summary>
        /// Updates the Report Filter
        /// </summary>
        /// <param name="filterModel"></param>
        /// <returns></returns>
        public StatusModel EditDynamicReportFilter(DynamicReportFilterModel filterModel)
        {
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/dynamic-reports/" + filterModel.ReportId + "/filters/" + filterModel.FilterId), filterModel);
        }


        /// <summary>
        /// Deletes the report filter
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="filterId"></param>
        /// <returns></returns>
        public StatusModel DeleteDynamicReportFilter(int reportId, int filterId)
        {
            // A filter is addressed by both the report id and the filter id, both in the path.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, new HcUriBuilder(WebConfig.ServiceRootUrl, "reports/dynamic-reports/" + reportId + "/filters/" + filterId));
        }

        /// <summary>
        /// Gets all the report filters
        /// </summary>
        /// <param name="reportId"></param>
        /// <returns></returns>
        public DynamicReportFilterListModel GetAllReportFilters(int reportId)
        {
            var _url = BaseUri + "reports/dynamic-reports/" + reportId + "/filters";
            return Get<DynamicReportFilterListModel>(_url);
        }

        /// <param name="reportId"></param>
        /// <param name="filterId"></param>
        /// <returns></returns>
        public DynamicReportFilterModel GetReportFilterDetails(int reportId, int filterId)
        {
            // Both ids are needed to find a filter, in the same way as the delete route.
            var _url = BaseUri + "reports/dynamic-reports/" + reportId + "/filters/" + filterId;
            return Get<DynamicReportFilterModel>(_url);
        }
        #endregion

        #endregion
    }
}

#pragma warning restore 1591
