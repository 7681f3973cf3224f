using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Reports;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's billing dashboard through ReportServiceClient to a listener standing in for the back end: each
    /// summary is asked of its reports/billing route for the user and shown with what the back end answered.
    /// </summary>
    public class ReportControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_users_billing_summaries_show_its_paid_invoices_what_it_owes_and_the_taxes_it_is_owed()
        {
            var paths = new List<string>();
            var results = new List<ActionResult>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<string>(new[]
                {
                    "{\"TotalInvoices\":2,\"TotalPaidInvoices\":1,\"TotalPaidInvoicesAmount\":33.75}",
                    "{\"TotalPayableItems\":1,\"TotalPayableAmount\":60}",
                    "{\"TotalRecievableAmount\":120,\"TotalTaxesOnRecievableAmount\":12.5}",
                    "{\"Payments\":[{\"PaymentId\":0,\"AmountToPay\":3},{\"PaymentId\":7,\"AmountToPay\":5}]}",
                    "{\"Invoices\":[{\"InvoiceId\":1,\"InvoiceStatus\":\"due\"},{\"InvoiceId\":2,\"InvoiceStatus\":\"paid\"},{\"InvoiceId\":3,\"InvoiceStatus\":\"cancelled\"},{\"InvoiceId\":4,\"InvoiceStatus\":\"partiallypaid\"}]}"
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        paths.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        var body = Encoding.UTF8.GetBytes(answers.Dequeue());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                foreach (var accessType in new[] { 2, 4, 6 })
                {
                    results.Add(new ReportController().UserBillingSummary(new BillingStatsSearchModel { UserId = 61, AccessType = accessType }));
                }
                results.Add(new ReportController().PaymentsReceived());
                results.Add(new ReportController().PendingPayments());
                Assert.True(server.Wait(10000), "the back end got no request");
            }

            Assert.Equal(new[] { "GET /reports/billing/61/client-invoice-stats", "GET /reports/billing/61/user-stats", "GET /reports/billing/61/child-stats" }, paths.GetRange(0, 3));
            var paid = Assert.IsType<PartialViewResult>(results[0]);
            Assert.Equal("_PaidInvoicesSummary", paid.ViewName);
            Assert.Equal(33.75m, ((BillingStatsSummaryModel)paid.Model).PaidMoney);
            var owes = Assert.IsType<PartialViewResult>(results[1]);
            Assert.Equal("_OutgoingFromMeSummary", owes.ViewName);
            Assert.Equal(60m, ((UserbillingStatsTowardOwnerModel)owes.Model).TotalPayableAmount);
            var taxes = Assert.IsType<PartialViewResult>(results[2]);
            Assert.Equal("_TaxSummary", taxes.ViewName);
            Assert.Equal(12.5m, ((OwnerbillingStatsTowardChildsModel)taxes.Model).TotalTaxesOnRecievableAmount);
            // a declined card (no payment id) was not received
            Assert.Equal(7, Assert.Single(((BRARENEX.Web.Models.Payment.PaymentsModel)((PartialViewResult)results[3]).Model).Payments).PaymentId);
            // the pending payments are the invoices still to be paid
            Assert.Equal(new int?[] { 1, 4 }, ((BRARENEX.Web.Models.Invoice.InvoicesListModel)((PartialViewResult)results[4]).Model).Invoices.Select(i => i.InvoiceId));
        }

        [Fact]
        public void The_quota_report_searched_by_name_is_that_users_and_an_unknown_name_is_refused()
        {
            var paths = new List<string>();
            ActionResult found, unknown;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<string>(new[]
                {
                    "{\"Users\":[{\"UserId\":71,\"UserName\":\"customer71\"}]}",
                    "{\"ReportResources\":[{\"ResourceName\":\"Websites\",\"AllocatedQty\":2}]}",
                    "{\"Users\":[]}"
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        paths.Add(context.Request.Url.AbsolutePath + " " + (context.Request.QueryString["UserId"] ?? context.Request.QueryString["userName"]));
                        var body = Encoding.UTF8.GetBytes(answers.Dequeue());
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                found = new ReportController().GetQuotaReport(1, "customer71");
                unknown = new ReportController().GetQuotaReport(1, "nobody");
                Assert.True(server.Wait(10000), "the back end got no request");
            }

            Assert.Equal(new[] { "/panel-users customer71", "/reports/quota 71", "/panel-users nobody" }, paths);
            Assert.Equal("Websites", Assert.Single((IList<QuotaResourceModel>)((ViewResult)found).Model).ResourceName);
            Assert.Equal("There is no user nobody.", ((BRARENEX.Web.Models.Shared.ErrorMsgModel)((ViewResult)unknown).Model).ErrorDesc);
        }

        [Fact]
        public void A_custom_report_is_deleted_by_a_post_and_a_plain_GET_to_the_delete_finds_no_action()
        {
            Assert.NotNull(ServedAction.For(typeof(ReportController), "DeleteCustomReport", "POST"));
            Assert.Null(ServedAction.For(typeof(ReportController), "DeleteCustomReport", "GET"));
        }
    }
}
