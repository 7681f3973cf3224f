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
    /// The panel's sale of a plan through SoldPlanServiceClient to a listener standing in for the
    /// back end: a sale the back end refuses shows the form again with its reason.
    /// </summary>
    public class SoldPlanControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void A_refused_sale_shows_the_form_again_with_the_back_ends_reason_by_the_user()
        {
            var paths = new List<string>();
            ActionResult result;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(400, "{\"ErrorCode\":\"NotOwnCustomer\",\"ErrorDesc\":\"bob is not a customer of the plan's owner.\"}"),
                    new KeyValuePair<int, string>(200, "{\"PlanId\":4,\"DisplayName\":\"Basic\"}")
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

                result = new SoldPlanController().SaveSoldPlan(new SoldPlanModel { PlanId = 4, UserName = "bob", Quantity = 1 });
                Assert.True(server.Wait(10000));
            }

            Assert.Equal(new[] { "POST /sold-plans", "GET /plans/4" }, paths);
            var view = Assert.IsType<ViewResult>(result);
            Assert.Equal("AddSoldPlan", view.ViewName);
            Assert.Equal("bob is not a customer of the plan's owner.", view.ViewData.ModelState["UserName"].Errors[0].ErrorMessage);
            Assert.Equal("Basic", ((PlanModel)view.ViewBag.PlanDetails).DisplayName);
        }
    }
}
