using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.Office365;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's Office 365 subscriptions through Office365SubscriptionsServiceClient to a listener
    /// standing in for the back end's office365 subscription routes: an organization's subscriptions
    /// are listed with their usage, one without a quantity is refused and shown again with the back
    /// end's message, and one is suspended.
    /// </summary>
    public class Office365SubscriptionsControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";

        [Fact]
        public void The_subscriptions_are_listed_a_refused_add_is_shown_again_and_one_is_suspended()
        {
            var requests = new List<string>();
            ActionResult listed, refused, suspended;
            var http = new SignedInContext();
            http.Session[CommonConstants.LoginedUserIdPropertyName] = 1;
            http.Session[CommonConstants.UserNamePropertyName] = "admin";
            http.Session[CommonConstants.UserTokenPropertyName] = "token";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var answers = new Queue<KeyValuePair<int, string>>(new[]
                {
                    new KeyValuePair<int, string>(200, "{\"Subscriptions\":[{\"O365SubscriptionId\":4,\"ResourceName\":\"Office 365 E3\",\"Quantity\":10,\"IsActive\":true,\"OrganizationId\":3}],\"TotalRecords\":1}"),
                    new KeyValuePair<int, string>(200, "{\"O365SubscriptionId\":4,\"ConsumedQuantity\":2,\"IsSuccess\":true}"),
                    new KeyValuePair<int, string>(400, "{\"Errors\":[\"The field Quantity must be between 1 and 100000.\"]}"),
                    new KeyValuePair<int, string>(200, "{\"IsSuccess\":true}")
                });
                var server = Task.Run(() =>
                {
                    while (answers.Count > 0)
                    {
                        var context = listener.GetContext();
                        using (var reader = new StreamReader(context.Request.InputStream))
                        {
                            requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + reader.ReadToEnd().Contains("\"ResourceId\":5,\"Quantity\":0"));
                        }
                        var answer = answers.Dequeue();
                        var body = Encoding.UTF8.GetBytes(answer.Value);
                        context.Response.StatusCode = answer.Key;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                listed = Controller(http).ListSubscriptions(new Office365SubscriptionSearchModel { OrganizationId = 3 });
                var refusedController = Controller(http);
                refused = refusedController.AddSubscription(new SubscriptionsModel { SubscriptionInfo = new Office365SubscriptionsModel { OrganizationId = 3, ResourceId = 5 } });
                suspended = Controller(http).ChangeActivationStatus(4, false);
                Assert.True(server.Wait(10000));
                Assert.Equal("The field Quantity must be between 1 and 100000.", refusedController.TempData["Message"]);
            }

            Assert.Equal(new[] { "GET /office365/3/subscriptions False", "GET /office365/subscriptions/4 False", "POST /office365/3/subscriptions True", "PUT /office365/subscriptions/4/suspend False" }, requests);
            var row = Assert.Single(((Office365SubscriptionSearchModel)Assert.IsType<PartialViewResult>(listed).Model).Office365Subscriptions);
            Assert.Equal("Office 365 E3", row.SubscriptionInfo.DisplayName);
            Assert.Equal(2, Assert.Single(row.AzureInfos).ConsumedQuantity);
            Assert.IsType<ViewResult>(refused);
            Assert.Equal("1", Assert.IsType<ContentResult>(suspended).Content);
        }

        private static Office365SubscriptionsController Controller(HttpContextBase http)
        {
            var controller = new Office365SubscriptionsController();
            controller.ControllerContext = new ControllerContext(http, new RouteData(), controller);
            return controller;
        }
    
        /// <summary>
        /// A request of a signed-in user: its session.
        /// </summary>
        private class SignedInContext : HttpContextBase
        {
            private readonly SessionState _session = new SessionState();

            public override HttpSessionStateBase Session => _session;
        }

        private class SessionState : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();

            public override object this[string name]
            {
                get { object value; return _items.TryGetValue(name, out value) ? value : null; }
                set { _items[name] = value; }
            }
        }
    }
}
