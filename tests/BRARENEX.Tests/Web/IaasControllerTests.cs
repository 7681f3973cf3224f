using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Alert;
using BRARENEX.Web.Models.Iaas;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's IaaS bucket configurations through IaasServiceClient to a listener standing in
    /// for the back end's iaas/amazon/bucket-config routes: a configuration is added, one without
    /// its keys is refused (the fail alert) and the list shows the back end's rows.
    /// </summary>
    public class IaasControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_bucket_config_is_added_a_refusal_alerts_and_the_configs_are_listed()
        {
            var requests = new List<string>();
            ActionResult added, refused, listed, invoice;
            AlertModel addedAlert, refusedAlert;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"IaasBucketConfigId\":5,\"BucketName\":\"usage-bucket\",\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(400, "{\"Errors\":[\"The AccessId field is required.\"]}"),
                    new KeyValuePair<int, string>(200, "{\"IaasBucketConfig\":[{\"IaasBucketConfigId\":5,\"BucketName\":\"usage-bucket\",\"AccessId\":\"AKID\"}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(200, "{\"IaasBucketBilling\":[{\"ItemPrice\":5,\"UsageType\":\"Cpu\",\"BillingStartDate\":\"2026-12-01\"},{\"ItemPrice\":2,\"UsageType\":\"Snapshot\",\"BillingStartDate\":\"2026-12-01\"}]}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"BucketName\":\"usage-bucket\""));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var controller = new IaasController();
                added = controller.SaveIaasBucketConfig(new IaasBucketConfigModel { BucketName = "usage-bucket", AccountId = "1", AccessId = "AKID", SecretKey = "s" });
                addedAlert = (AlertModel)controller.TempData["Alert"];
                controller = new IaasController();
                refused = controller.SaveIaasBucketConfig(new IaasBucketConfigModel { BucketName = "nokeys" });
                refusedAlert = (AlertModel)controller.TempData["Alert"];
                listed = new IaasController().ListIaasBucketConfigs(new IaasBucketConfigSearchModel { BucketName = "usage" });
                invoice = new IaasController().ListGenerateManualInvoice("admin", null, "2026-12-01", null, 10);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /iaas/amazon/bucket-config True", "POST /iaas/amazon/bucket-config False", "GET /iaas/amazon/bucket-config?BucketName=usage&CurrentPage=1&PageSize=10 False" }, requests.Take(3));
            Assert.Equal("IaasBucketConfigIndex", Assert.IsType<RedirectToRouteResult>(added).RouteValues["action"]);
            Assert.True(addedAlert.IsSuccess);
            Assert.Equal("IaasBucketConfigIndex", Assert.IsType<RedirectToRouteResult>(refused).RouteValues["action"]);
            Assert.False(refusedAlert.IsSuccess);
            var model = (ListIaasBucketBillingViewModel)Assert.IsType<PartialViewResult>(listed).Model;
            Assert.Equal("AKID", Assert.Single(model.IaasBucketConfigListModel).AccessId);
            // the manual invoice shows each usage row's price under the resource its usage type names
            var rows = ((IaasInvoiceModel)Assert.IsType<ViewResult>(invoice).Model).ManualInvoiceList;
            Assert.Equal(new[] { 5m, 0m }, rows.Select(r => r.CpuCost));
            Assert.Equal(new[] { 0m, 2m }, rows.Select(r => r.SnapShotCost));
            // the margin rate asked for, spread by each cost's share (no memory or storage used: no share, no division by 0)
            Assert.Equal(new[] { 1000m, 1000m }, rows.Select(r => r.Price));
        }
    }
}
