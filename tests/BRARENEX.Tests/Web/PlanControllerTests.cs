using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Plan;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's plan editor saving through PlanServiceClient to a listener standing in for the
    /// back end, and the price the plan list shows.
    /// </summary>
    public class PlanControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_new_plan_is_posted_to_the_plans_route_and_its_page_is_shown()
        {
            string method = null, path = null, body = null;
            ActionResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    method = context.Request.HttpMethod;
                    path = context.Request.Url.PathAndQuery;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    var answer = Encoding.UTF8.GetBytes("{\"PlanId\":12,\"DisplayName\":\"Basic\"}");
                    context.Response.StatusCode = 201;
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                });

                result = new PlanController().SavePlan(new PlanModel
                {
                    DisplayName = "Basic",
                    Resources = new List<PlanResourceModel> { new PlanResourceModel { ResourceId = 3, Quantity = 2 } },
                    BillingDetails = new ItemBillingDetailsModel { SetupPrice = 10 }
                });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal("POST", method);
            Assert.Equal("/plans", path);
            var posted = JObject.Parse(body);
            Assert.Equal("Basic", (string)posted["DisplayName"]);
            Assert.Equal(2, (int)posted["Resources"][0]["Quantity"]);
            Assert.Null(posted["ReccPriceString"]);
            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal("GetDetails", redirect.RouteValues["action"]);
            Assert.Equal(12, redirect.RouteValues["planId"]);
        }

        [Fact]
        public void The_visibility_switch_puts_the_whole_plan_to_its_route_without_an_empty_update_type()
        {
            var requests = new List<string>();
            string put = null;
            JsonResult changed;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    for (var i = 0; i < 2; i++)
                    {
                        var context = listener.GetContext();
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            put = i == 1 ? reader.ReadToEnd() : null;
                        }
                        var answer = Encoding.UTF8.GetBytes("{\"PlanId\":7,\"DisplayName\":\"Basic\",\"IsAvailable\":true,\"Resources\":[{\"ResourceId\":3,\"Quantity\":2}]}");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });

                changed = (JsonResult)new PlanController().ChangePlanStatus(7, false);
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "GET /plans/7", "PUT /plans/7" }, requests);
            Assert.False((bool)JObject.Parse(put)["IsAvailable"]);
            Assert.Equal(2, (int)JObject.Parse(put)["Resources"][0]["Quantity"]);
            Assert.True(((BRARENEX.Web.Models.Shared.StatusModel)changed.Data).IsSuccess);
        }

        [Fact]
        public void The_recurring_price_shown_is_the_shortest_usual_durations_price_per_day_after_the_discount()
        {
            var plan = new PlanModel
            {
                BillingDetails = new ItemBillingDetailsModel
                {
                    DefaultRecurringDiscount = 10,
                    RecurringDurations = new List<ItemRecurringDurationsModel>
                    {
                        new ItemRecurringDurationsModel { RecurringMonths = 12, RecurringPrice = 365 },
                        new ItemRecurringDurationsModel { RecurringMonths = 3, RecurringPrice = 90 }
                    }
                }
            };

            // 90 for 90 days, less 10%: 0.9 a day
            Assert.Equal("0.9", plan.ReccPriceString);
        }
    }
}
