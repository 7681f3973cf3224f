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
    }
}
