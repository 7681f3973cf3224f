using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Reports;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The report client against an HttpListener standing in for the back end at the test
    /// configuration's ServiceRootUrl: the billing report must be asked of the back end's
    /// reports/billing routes (ReportController, prefix "reports"), its search as the query of a GET.
    /// </summary>
    public class ReportServiceClientTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void GetBillingReport_AsksTheCustomerReportRouteWithTheSearchAndReadsItsRows()
        {
            string method = null, path = null;
            BillingReportsModel result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    method = context.Request.HttpMethod;
                    path = context.Request.Url.PathAndQuery;
                    var answer = Encoding.UTF8.GetBytes("{\"BillingReports\":[{\"UserId\":61,\"UserName\":\"customer61\",\"TotalInvoices\":1,\"TotalDueInvoicesAmount\":60.5}],\"TotalRecords\":1}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new ReportServiceClient().GetBillingReport(new BillingReportSearchModel { UserName = "customer61" });
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal("GET", method);
            Assert.StartsWith("/reports/billing/customer-report?", path);
            Assert.Contains("UserName=customer61", path);
            Assert.Equal(1, result.TotalRecords);
            Assert.Equal("customer61", result.BillingReports[0].UserName);
            Assert.Equal(60.5m, result.BillingReports[0].TotalDueInvoicesAmount);
        }

        [Theory]
        [InlineData("GET", "/reports/exchange/custom-report?ReportName=big&CurrentPage=1&PageSize=10")]
        [InlineData("GET", "/reports/exchange/3/mailbox-list?")]
        [InlineData("DELETE", "/reports/exchange/custom-report/5")]
        public void The_Exchange_reports_are_asked_of_the_reports_exchange_routes(string expectedMethod, string expectedPath)
        {
            string method = null, path = null;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    method = context.Request.HttpMethod;
                    path = context.Request.Url.PathAndQuery;
                    var answer = Encoding.UTF8.GetBytes("{}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                var client = new ReportServiceClient();
                if (expectedMethod == "DELETE")
                    client.DeleteCustomReport(5);
                else if (expectedPath.Contains("mailbox-list"))
                    client.GetExchangeServerMailboxListReport(new BRARENEX.Web.Models.ExchangeServer.MailboxReportSearchModel { ServerRoleId = 3 });
                else
                    client.GetAllExchangeCustomReports(new BRARENEX.Web.Models.ExchangeServer.ExchangeCustomReportSearchModel { ReportName = "big", CurrentPage = 1, PageSize = 10 });
                Assert.True(server.Wait(TimeSpan.FromSeconds(10)), "the back end got no request");
            }

            Assert.Equal(expectedMethod, method);
            Assert.StartsWith(expectedPath, path);
        }
    }
}
