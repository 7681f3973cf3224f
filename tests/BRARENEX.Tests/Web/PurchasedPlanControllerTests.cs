using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Plan;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's purchase of a plan through PurchasedPlanServiceClient to a listener standing in
    /// for the back end: a purchase goes on to the purchased plan's page (unpaid, with the way to
    /// pay), one the back end refuses shows the plan again with its reason.
    /// </summary>
    public class PurchasedPlanControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_purchase_opens_the_purchased_plan_and_a_refused_one_shows_the_plan_with_the_reason()
        {
            var paths = new List<string>();
            ActionResult bought, refused;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(201, "{\"SoldPlanId\":12,\"PlanId\":4,\"StatusCode\":\"Success\"}"),
                    new KeyValuePair<int, string>(400, "{\"ErrorCode\":\"PlanNotAvailable\",\"ErrorDesc\":\"The plan is not available to you.\"}"),
                    new KeyValuePair<int, string>(200, "{\"PlanId\":5,\"DisplayName\":\"Hidden\"}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        paths.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                bought = new PurchasedPlanController().PurchasePlan(new PurchasedPlanModel { PlanId = 4, Quantity = 1 });
                refused = new PurchasedPlanController().PurchasePlan(new PurchasedPlanModel { PlanId = 5, Quantity = 1 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /purchased-plans", "POST /purchased-plans", "GET /plans/5" }, paths);
            var redirect = Assert.IsType<RedirectToRouteResult>(bought);
            Assert.Equal("PurchasePlanDetails", redirect.RouteValues["action"]);
            Assert.Equal(12, redirect.RouteValues["soldplanId"]);
            var view = Assert.IsType<ViewResult>(refused);
            Assert.Equal("PurchaseAPlanDetails", view.ViewName);
            Assert.Equal("The plan is not available to you.", view.ViewData.ModelState["PlanId"].Errors[0].ErrorMessage);
        }
    }
}
