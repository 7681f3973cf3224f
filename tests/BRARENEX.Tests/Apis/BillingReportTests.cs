using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The billing reports through the back end's reports routes against PostgreSQL, from the host's customer 61
    /// whom it billed an invoice of 100.
    /// </summary>
    public class BillingReportTests : IDisposable
    {
        public BillingReportTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (61, 1, 'customer61', 3)");
            new InvoiceTransaction().ManualInvoice(new ManualInvoiceDto { UserId = 61, OwnerId = 1, Description = "Hosting", InvoiceAmount = 100 });
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""invoicetaxdetails""; DELETE FROM ""invoiceitems""; DELETE FROM ""invoice""; DELETE FROM ""payment"";
                  DELETE FROM ""customreportfiltermapping""; DELETE FROM ""userlistofdependentusers""; DELETE FROM ""user"" WHERE ""userid"" > 1");
        }

        [Fact]
        public async Task The_customer_report_invoice_stats_and_income_show_the_owners_invoice_and_its_part_payment()
        {
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.Created, (await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 61, PaymentTypeId = 1, AmountToPay = 40m })).StatusCode);

                var report = await Json(await Send(server, HttpMethod.Get, "reports/billing/customer-report?OwnerId=1"));
                var line = Assert.Single(report["BillingReportByOwner"]);
                Assert.Equal(61, (int)line["UserId"]);
                Assert.Equal(100m, (decimal)line["TotalCost"]);
                Assert.Equal(new[] { 100m, 40m }, new[] { (decimal)line["TotalDueInvoicesAmount"], (decimal)line["TotalPaymentsReceived"] });
                Assert.Empty(report["MachineType"]["MachineTypeByOwner"]);
                Assert.Null(report["BillingReportByUser"]);

                var stats = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/client-invoice-stats"));
                Assert.Equal(1, (int)stats["TotalInvoices"]);
                Assert.Equal(1, (int)stats["TotalPartiallyPaidInvoices"]);
                Assert.Equal(100m, (decimal)stats["TotalPartiallyPaidInvoicesAmount"]);

                var owed = await Json(await Send(server, HttpMethod.Get, "reports/billing/1/child-stats"));
                Assert.Equal(new[] { 1m, 60m, 40m, 100m }, new[] { "TotalRecievableItems", "TotalRecievableAmount", "TotalReceipts", "TotalSalesAmount" }.Select(k => (decimal)owed[k]).ToArray());
                var owes = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/user-stats"));
                Assert.Equal(new[] { 1m, 60m, 40m, 100m }, new[] { "TotalPayableItems", "TotalPayableAmount", "TotalPayments", "TotalPurchasedAmount" }.Select(k => (decimal)owes[k]).ToArray());

                var income = await Json(await Send(server, HttpMethod.Get, "reports/billing/incomestats/monthy"));
                var tile = Assert.Single(income["BillingStates"]);
                Assert.Equal(-1, (int)tile["BillingId"]);
                Assert.Equal(100, (int)tile["BillingStatsDurationWiseData"]["TotalHits"]);
            }
        }

        [Fact]
        public void The_cash_flow_walks_the_days_and_keeps_the_last_days_income_of_each_billing_id()
        {
            var invoiceId = Convert.ToInt32(Scalar(@"SELECT ""invoiceid"" FROM ""invoice"" WHERE ""userid"" = 61"));
            var today = DateTime.UtcNow.Date;
            var stats = new BillingReportTransaction().GetCashFlowStats(new BillingStatsSearchDto
            {
                OwnerId = 1,
                BillingIds = new List<int> { invoiceId, invoiceId + 1 },
                ToDuration = BillingStatsDuration.Date,
                FromDateWithTime = today.AddDays(-2),
                ToDateWithTime = today
            });

            var tile = Assert.Single(stats.BillingStates);
            Assert.Equal(invoiceId, tile.BillingId);
            Assert.Equal(100, tile.BillingStatsDurationWiseData.TotalHits);
            Assert.Equal(today, tile.BillingStatsDurationWiseData.Date.Date);
        }

        [Fact]
        public async Task A_billing_reports_child_user_filter_gives_each_dependent_its_share_and_a_used_report_id_is_refused()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"", ""emailaddress"") VALUES (62, 1, 'customer62', 3, 'c62@example.com');
                  INSERT INTO ""userlistofdependentusers"" (""userid"", ""dependentchilduserid"") VALUES (61, 62);
                  INSERT INTO ""customreportfiltermapping"" (""recordid"", ""customfilterid"") VALUES (0, 1)");
            new InvoiceTransaction().ManualInvoice(new ManualInvoiceDto { UserId = 62, OwnerId = 1, Description = "Hosting", InvoiceAmount = 50 });
            using (var server = Server())
            {
                var reports = await Json(await Send(server, HttpMethod.Get, "reports/billing/filters?UserId=61&PageSize=10"));
                var report = Assert.Single(reports["BillingFilterReport"]);
                var filter = Assert.Single(report["FilterItems"]);
                Assert.Equal(1, (int)filter["FilterType"]);
                var child = Assert.Single(filter["ChildUsers"]);
                Assert.Equal(62, (int)child["UserId"]);
                Assert.Equal(33.33, (double)child["CurrentBillingCost"], 2);

                var refused = await Json(await Send(server, HttpMethod.Post, "reports/billing/filters", new { ReportId = 0 }));
                Assert.True(refused == null || refused.Type == JTokenType.Null);
                Assert.Equal(5, (int)(await Json(await Send(server, HttpMethod.Post, "reports/billing/filters", new { ReportId = 5 })))["ReportId"]);
                Assert.Equal(HttpStatusCode.NotFound, (await Send(server, HttpMethod.Get, "reports/billing/filters/5")).StatusCode);
            }
        }

        [Fact]
        public async Task A_fully_paid_invoice_counts_in_the_paid_invoices_stats_with_its_amount()
        {
            using (var server = Server())
            {
                await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 61, PaymentTypeId = 1, AmountToPay = 100m });

                var stats = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/client-invoice-stats"));
                Assert.Equal(1, (int)stats["TotalPaidInvoices"]);
                Assert.Equal(100m, (decimal)stats["TotalPaidInvoicesAmount"]);
                Assert.Equal(0, (int)stats["TotalPartiallyPaidInvoices"]);
            }
        }
    }
}
