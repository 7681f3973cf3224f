using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The billing reports through the back end's reports routes against PostgreSQL, from the host's customer 61
    /// who owes it an invoice of 100 and has paid 40 of it.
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
                  DELETE FROM ""billingfilterreport""; DELETE FROM ""user"" WHERE ""userid"" > 1");
        }

        [Fact]
        public async Task The_customer_report_and_cash_flow_show_the_invoice_the_payment_and_what_is_due()
        {
            using (var server = Server())
            {
                Assert.Equal(HttpStatusCode.Created, (await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 61, PaymentTypeId = 1, AmountToPay = 40m })).StatusCode);

                var report = await Json(await Send(server, HttpMethod.Get, "reports/billing/customer-report?UserName=customer61"));
                var line = Assert.Single(report["BillingReports"]);
                Assert.Equal(100m, (decimal)line["TotalInvoiceAmounts"]);
                Assert.Equal(40m, (decimal)line["TotalPaymentsReceived"]);
                Assert.Equal(60m, (decimal)line["TotalDueInvoicesAmount"]);

                var cashFlow = await Json(await Send(server, HttpMethod.Get, "reports/billing/cashflow/daily"));
                var days = cashFlow["BillingStatsReport"][0]["BiilingStats"];
                Assert.Equal(30, days.Count());
                Assert.Equal(40m, days.Sum(d => (decimal)d["Amount"]));

                var income = await Json(await Send(server, HttpMethod.Get, "reports/billing/incomestats/monthy"));
                Assert.Equal(100m, (decimal)income["BillingStatsReport"][0]["BiilingStats"].Last()["Amount"]);
            }
        }

        [Fact]
        public async Task A_billing_report_filter_is_kept_for_its_user_edited_and_a_missing_one_is_not_found()
        {
            using (var server = Server())
            {
                var added = await Send(server, HttpMethod.Post, "reports/billing/filters", new { BillingReportGroupId = 2, ReportName = "Defaulters", DisplayName = "Defaulters", FilterUrl = "due=30" });
                Assert.Equal(HttpStatusCode.Created, added.StatusCode);
                var id = (int)(await Json(added))["BillingFilterReportId"];

                await Send(server, HttpMethod.Put, "reports/billing/filters/" + id, new { BillingReportGroupId = 2, ReportName = "Defaulters", DisplayName = "Overdue", FilterUrl = "due=60" });
                var filters = await Json(await Send(server, HttpMethod.Get, "reports/billing/filters?BillingReportGroupId=2"));
                var filter = Assert.Single(filters["BillingFilterReports"]);
                Assert.Equal("Overdue", (string)filter["DisplayName"]);
                Assert.Equal(1, (int)filter["UserId"]);

                Assert.Equal(HttpStatusCode.NotFound, (await Send(server, HttpMethod.Get, "reports/billing/filters/" + (id + 1))).StatusCode);
            }
        }

        [Fact]
        public async Task The_dashboards_stats_count_a_part_paid_invoice_as_owed_and_a_fully_paid_one_as_paid()
        {
            using (var server = Server())
            {
                await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 61, PaymentTypeId = 1, AmountToPay = 40m });

                var invoices = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/client-invoice-stats"));
                Assert.Equal(1, (int)invoices["TotalPartiallyPaidInvoices"]);
                Assert.Equal(0m, (decimal)invoices["TotalPaidInvoicesAmount"]);
                var owes = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/user-stats"));
                Assert.Equal(60m, (decimal)owes["TotalPayableAmount"]);
                Assert.Equal(40m, (decimal)owes["TotalPayments"]);
                var owed = await Json(await Send(server, HttpMethod.Get, "reports/billing/0/child-stats"));
                Assert.Equal(60m, (decimal)owed["TotalRecievableAmount"]);

                await Send(server, HttpMethod.Post, "billing/payments/registerpayment", new { UserId = 61, PaymentTypeId = 1, AmountToPay = 60m });

                invoices = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/client-invoice-stats"));
                Assert.Equal(100m, (decimal)invoices["TotalPaidInvoicesAmount"]);
                owes = await Json(await Send(server, HttpMethod.Get, "reports/billing/61/user-stats"));
                Assert.Equal(0m, (decimal)owes["TotalPayableAmount"]);
                Assert.Equal(100m, (decimal)owes["TotalPayments"]);
            }
        }
    }
}
