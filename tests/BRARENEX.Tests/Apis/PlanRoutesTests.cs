using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Newtonsoft.Json.Linq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The plans, sold plans, composite resources and resource catalogue routes through the
    /// in-memory server to PostgreSQL, called by the host administrator (user 1) with a token: the
    /// plans are the host's and the customer sold to is a customer of the host.
    /// </summary>
    public class PlanRoutesTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Token = "admin:valid-token";
        private const string CustomerToken = "customer-9201:customer-token";

        public PlanRoutesTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (9201, 1, 'customer-9201', 3)");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""addon"" WHERE userid = 9201;
                  DELETE FROM ""soldplanbillingdetail"" WHERE soldplanid IN (SELECT soldplanid FROM ""soldplan"" WHERE userid = 9201);
                  DELETE FROM ""soldplan"" WHERE userid = 9201;
                  DELETE FROM ""planresource"" WHERE planid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE '%route-test%');
                  DELETE FROM ""itemrecurringdurations"" WHERE sourceitemid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE '%route-test%');
                  DELETE FROM ""itembillingdetails"" WHERE sourceitemid IN (SELECT planid FROM ""plan"" WHERE displayname LIKE '%route-test%');
                  DELETE FROM ""plan"" WHERE displayname LIKE '%route-test%';
                  DELETE FROM ""cresourceresource"" WHERE compositeresourceid IN (SELECT compositeresourceid FROM ""cresource"" WHERE displayname LIKE 'route-test%');
                  DELETE FROM ""cresource"" WHERE displayname LIKE 'route-test%';
                  DELETE FROM ""resource"" WHERE systemname LIKE 'route-test%';
                  DELETE FROM ""user"" WHERE userid = 9201");
        }

        [Fact]
        public async Task A_plan_with_resources_limits_and_prices_is_added_edited_copied_listed_and_deleted()
        {
            using (var server = CreateServer())
            {
                var websites = Scalar(@"SELECT resourceid FROM ""resource"" WHERE systemname = 'Websites'");
                var monthly = Scalar(@"SELECT recurringdurationid FROM ""recurringdurations"" WHERE months = 1");
                var added = await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test basic", ["Description"] = "two sites", ["IsAvailable"] = true, ["VisibleToUsers"] = true,
                    ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 2 }),
                    ["BillingDetails"] = new JObject
                    {
                        ["SetupPrice"] = 10, ["RecurringDurations"] = new JArray(new JObject { ["RecurringDurationId"] = monthly, ["RecurringPrice"] = 5, ["IsDefault"] = true })
                    }
                }, HttpStatusCode.Created);
                var planId = (int)added["PlanId"];
                Assert.Equal("1", Scalar(@"SELECT ownerid FROM ""plan"" WHERE planid = " + planId));

                await Send(server, HttpMethod.Put, "plans/" + planId, new JObject
                {
                    ["DisplayName"] = "route-test standard", ["IsAvailable"] = false,
                    ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 3 })
                });
                var read = await Send(server, HttpMethod.Get, "plans/" + planId);
                Assert.Equal("route-test standard", (string)read["DisplayName"]);
                Assert.Equal(3, (int)read["Resources"].Single()["Quantity"]);

                var copy = await Send(server, HttpMethod.Post, "plans/" + planId + "/copy", null, HttpStatusCode.Created);
                Assert.Equal("Copy of route-test standard", (string)copy["DisplayName"]);
                Assert.Equal(3, (int)copy["Resources"].Single()["Quantity"]);

                var listed = await Send(server, HttpMethod.Get, "plans?DisplayName=route-test&ExactMatch=false");
                Assert.Equal(2, (int)listed["TotalRecords"]);

                await Send(server, HttpMethod.Delete, "plans/" + copy["PlanId"]);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""plan"" WHERE planid = " + copy["PlanId"]));
            }
        }

        [Fact]
        public async Task A_plans_general_details_are_written_and_its_visibility_kept()
        {
            using (var server = CreateServer())
            {
                var planId = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test shown", ["IsAvailable"] = true, ["VisibleToUsers"] = true
                }, HttpStatusCode.Created))["PlanId"];

                await Send(server, HttpMethod.Put, "plans/" + planId + "?updateType=general", new JObject { ["DisplayName"] = "route-test renamed", ["Description"] = "new" });

                Assert.Equal("route-test renamed", Scalar(@"SELECT displayname FROM ""plan"" WHERE isavailable AND visibletousers AND planid = " + planId));
            }
        }

        [Fact]
        public async Task A_plan_without_a_name_is_refused_with_the_models_message()
        {
            using (var server = CreateServer())
            {
                var response = await server.SendAsync(HttpMethod.Post, "plans", Json(new JObject { ["Description"] = "no name" }), Token);

                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
                Assert.Contains("The DisplayName field is required.", await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public async Task A_plan_is_sold_edited_disabled_and_switched_and_the_customer_holds_its_limits()
        {
            using (var server = CreateServer())
            {
                var websites = Scalar(@"SELECT resourceid FROM ""resource"" WHERE systemname = 'Websites'");
                var small = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test small", ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 1 })
                }, HttpStatusCode.Created))["PlanId"];
                var large = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test large", ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 5 }),
                    ["BillingDetails"] = new JObject { ["RecurringDurations"] = new JArray(new JObject { ["RecurringMonths"] = 1, ["RecurringPrice"] = 30, ["IsDefault"] = true }) }
                }, HttpStatusCode.Created))["PlanId"];

                var sold = await Send(server, HttpMethod.Post, "sold-plans", new JObject { ["PlanId"] = small, ["UserName"] = "customer-9201", ["Quantity"] = 2 }, HttpStatusCode.Created);
                var soldPlanId = (int)sold["SoldPlanId"];
                Assert.Equal("2", Scalar(@"SELECT allocatedqty FROM ""quotareport"" WHERE userid = 9201 AND resourceid = " + websites));

                await Send(server, HttpMethod.Put, "sold-plans/billingdetail/" + soldPlanId, new JObject { ["Quantity"] = 3, ["RecurringDiscount"] = 10 });
                await Send(server, HttpMethod.Put, "sold-plans/" + soldPlanId + "/switch/" + large, null);
                Assert.Equal("15", Scalar(@"SELECT allocatedqty FROM ""quotareport"" WHERE userid = 9201 AND resourceid = " + websites));

                await Send(server, HttpMethod.Put, "sold-plans/" + soldPlanId, new JObject { ["IsDisabled"] = true });
                var read = await Send(server, HttpMethod.Get, "sold-plans/" + soldPlanId);
                Assert.True((bool)read["planDetails"]["IsDisabled"]);
                Assert.Equal("route-test large", (string)read["planDetails"]["PlanName"]);
                Assert.Equal(10m, (decimal)read["planDetails"]["BillingDetails"]["RecurringDiscount"]);
                Assert.Equal(90m, (decimal)read["planDetails"]["BillingDetails"]["RecurringPrice"]);
                Assert.Equal("0", Scalar(@"SELECT count(*) FROM ""quotareport"" WHERE userid = 9201"));

                var listed = await Send(server, HttpMethod.Get, "sold-plans?UserName=customer-9201");
                Assert.Equal(soldPlanId, (int)listed["SoldPlans"].Single()["SoldPlanId"]);
            }
        }

        [Fact]
        public async Task An_add_on_is_sold_on_a_sold_plan_edited_listed_and_deleted_and_the_customer_holds_it()
        {
            using (var server = CreateServer())
            {
                var websites = Scalar(@"SELECT resourceid FROM ""resource"" WHERE systemname = 'Websites'");
                var planId = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test add-on base", ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 1 })
                }, HttpStatusCode.Created))["PlanId"];
                var soldPlanId = (int)(await Send(server, HttpMethod.Post, "sold-plans", new JObject { ["PlanId"] = planId, ["UserName"] = "customer-9201", ["Quantity"] = 1 }, HttpStatusCode.Created))["SoldPlanId"];

                var sold = await Send(server, HttpMethod.Post, "sold-addons", new JObject
                {
                    ["SoldPlanId"] = soldPlanId, ["AddOns"] = new JArray(new JObject { ["ResourceId"] = websites, ["IsComposite"] = false, ["Quantity"] = 2 })
                }, HttpStatusCode.Created);
                var soldAddOnId = (int)sold["SoldAddOnId"];
                Assert.Equal("3", Scalar(@"SELECT allocatedqty FROM ""quotareport"" WHERE userid = 9201 AND resourceid = " + websites));
                var none = await Send(server, HttpMethod.Post, "sold-addons", new JObject
                {
                    ["SoldPlanId"] = soldPlanId, ["AddOns"] = new JArray(new JObject { ["ResourceId"] = websites, ["IsComposite"] = false, ["Quantity"] = 0 })
                }, HttpStatusCode.BadRequest);
                Assert.Equal("InvalidQuantity", (string)none["ErrorCode"]);

                await Send(server, HttpMethod.Put, "sold-addons/" + soldAddOnId, new JObject { ["BillingDetails"] = new JObject { ["Quantity"] = 4 } });
                var listed = await Send(server, HttpMethod.Get, "sold-addons?SoldPlanId=" + soldPlanId);
                Assert.Equal(4, (int)listed["SoldAddonList"].Single()["Quantity"]);
                Assert.Equal("5", Scalar(@"SELECT allocatedqty FROM ""quotareport"" WHERE userid = 9201 AND resourceid = " + websites));

                await Send(server, HttpMethod.Delete, "sold-addons/" + soldAddOnId);
                Assert.Equal("1", Scalar(@"SELECT allocatedqty FROM ""quotareport"" WHERE userid = 9201 AND resourceid = " + websites));
            }
        }

        [Fact]
        public async Task A_customer_buys_a_plan_shown_to_it_unpaid_and_one_not_shown_is_refused()
        {
            using (var server = CreateServer())
            {
                var monthly = Scalar(@"SELECT recurringdurationid FROM ""recurringdurations"" WHERE months = 1");
                var shown = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test shop", ["IsAvailable"] = true, ["VisibleToUsers"] = true,
                    ["BillingDetails"] = new JObject { ["RecurringDurations"] = new JArray(new JObject { ["RecurringDurationId"] = monthly, ["RecurringPrice"] = 7, ["IsDefault"] = true }) }
                }, HttpStatusCode.Created))["PlanId"];
                var hidden = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test hidden", ["IsAvailable"] = true, ["VisibleToUsers"] = false
                }, HttpStatusCode.Created))["PlanId"];

                var store = await Send(server, HttpMethod.Get, "purchased-plans/plans?DisplayName=route-test", null, HttpStatusCode.OK, CustomerToken);
                Assert.Equal(new[] { shown }, store["Plans"].Select(p => (int)p["PlanId"]));

                var bought = await Send(server, HttpMethod.Post, "purchased-plans", new JObject { ["PlanId"] = shown, ["Quantity"] = 1 }, HttpStatusCode.Created, CustomerToken);
                var soldPlanId = (int)bought["SoldPlanId"];
                var listed = await Send(server, HttpMethod.Get, "purchased-plans", null, HttpStatusCode.OK, CustomerToken);
                Assert.Equal(soldPlanId, (int)listed["SoldPlans"].Single()["SoldPlanId"]);
                var read = await Send(server, HttpMethod.Get, "purchased-plans/" + soldPlanId, null, HttpStatusCode.OK, CustomerToken);
                Assert.Equal("Unpaid", (string)read["BillingDetails"]["PaidStatus"]);
                Assert.Equal(7m, (decimal)read["BillingDetails"]["RecurringPrice"]);

                var refused = await Send(server, HttpMethod.Post, "purchased-plans", new JObject { ["PlanId"] = hidden, ["Quantity"] = 1 }, HttpStatusCode.BadRequest, CustomerToken);
                Assert.Equal("PlanNotAvailable", (string)refused["ErrorCode"]);
            }
        }

        [Fact]
        public async Task A_user_imports_a_plan_its_owner_offers_as_its_own_and_one_whose_name_it_holds_is_refused()
        {
            using (var server = CreateServer())
            {
                var websites = Scalar(@"SELECT resourceid FROM ""resource"" WHERE systemname = 'Websites'");
                var offered = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test offer", ["IsAvailable"] = true, ["VisibleToUsers"] = true,
                    ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["Quantity"] = 3 })
                }, HttpStatusCode.Created))["PlanId"];

                var imported = await Send(server, HttpMethod.Post, "plans/import/" + offered, null, HttpStatusCode.OK, CustomerToken);
                Assert.Equal("9201|3", Scalar(@"SELECT p.ownerid || '|' || r.quantity FROM ""plan"" p JOIN ""planresource"" r ON r.planid = p.planid WHERE p.planid = " + (string)imported["StatusDetail"]));
                var again = await Send(server, HttpMethod.Post, "plans/import/" + offered, null, HttpStatusCode.BadRequest, CustomerToken);
                Assert.Equal("PlanNameExists", (string)again["ErrorCode"]);
            }
        }

        [Fact]
        public async Task Resources_are_defined_bundled_into_a_composite_resource_and_listed()
        {
            using (var server = CreateServer())
            {
                var added = await Send(server, HttpMethod.Post, "addons", new JObject
                {
                    ["SystemName"] = "route-test-ssl", ["DisplayName"] = "SSL certificates", ["DefaultUnit"] = 1,
                    ["BillingDetails"] = new JObject { ["DefaultSetupPrice"] = 4, ["DefaultRecurringPrice"] = 6 }
                });
                var resourceId = (int)added["ResourceId"];

                var bundle = await Send(server, HttpMethod.Post, "composite-resources", new JObject
                {
                    ["DisplayName"] = "route-test secure site", ["CategoryName"] = "Web",
                    ["Resources"] = new JArray(new JObject { ["ResourceId"] = resourceId, ["ResourceName"] = "route-test-ssl", ["Quantity"] = 1 })
                });
                var bundleId = (int)bundle["CompositeResourceId"];
                Assert.Equal(resourceId, (int)bundle["Resources"].Single()["ResourceId"]);

                var bundles = await Send(server, HttpMethod.Get, "composite-resources?DisplayName=route-test");
                Assert.Equal(bundleId, (int)bundles["CompositeResources"].Single()["CompositeResourceId"]);
                var catalogue = await Send(server, HttpMethod.Get, "addons?ResourceName=route-test");
                Assert.Equal(4m, (decimal)catalogue["Resources"].Single()["BillingDetails"]["DefaultSetupPrice"]);
                Assert.Equal(6m, (decimal)catalogue["Resources"].Single()["BillingDetails"]["DefaultRecurringPrice"]);

                var copied = await Send(server, HttpMethod.Post, "virtualization/base-os-types/" + Scalar(@"SELECT min(resourcecomponentpropid) FROM ""resourcecomponentprop""") + "/copy", null);
                var copyId = (int)copied["ResourceComponentPropId"];
                await Send(server, HttpMethod.Put, "virtualization/base-os-types/" + copyId, new JObject { ["DisplayName"] = "route-test OS", ["DetailValue"] = "bsd" });
                var types = await Send(server, HttpMethod.Get, "virtualization/base-os-types");
                Assert.Contains("route-test OS", types["BaseOsTypes"].Select(t => (string)t["DisplayName"]));
                await Send(server, HttpMethod.Delete, "virtualization/base-os-types/" + copyId);
            }
        }

        [Fact]
        public async Task A_composite_resource_held_from_a_plan_sold_to_the_user_is_listed_with_its_purchased_ones()
        {
            using (var server = CreateServer())
            {
                var websites = Scalar(@"SELECT resourceid FROM ""resource"" WHERE systemname = 'Websites'");
                var bundleId = (int)(await Send(server, HttpMethod.Post, "composite-resources", new JObject
                {
                    ["DisplayName"] = "route-test held bundle", ["CategoryName"] = "Web",
                    ["Resources"] = new JArray(new JObject { ["ResourceId"] = websites, ["ResourceName"] = "Websites", ["Quantity"] = 2 })
                }))["CompositeResourceId"];
                var planId = (int)(await Send(server, HttpMethod.Post, "plans", new JObject
                {
                    ["DisplayName"] = "route-test bundle plan", ["Resources"] = new JArray(new JObject { ["ResourceId"] = bundleId, ["IsComposite"] = true, ["Quantity"] = 1 })
                }, HttpStatusCode.Created))["PlanId"];
                await Send(server, HttpMethod.Post, "sold-plans", new JObject { ["PlanId"] = planId, ["UserName"] = "customer-9201", ["Quantity"] = 1 }, HttpStatusCode.Created);

                var withPurchased = await Send(server, HttpMethod.Get, "composite-resources?IncludePurchased=true", null, HttpStatusCode.OK, CustomerToken);
                var ownOnly = await Send(server, HttpMethod.Get, "composite-resources?IncludePurchased=false", null, HttpStatusCode.OK, CustomerToken);
                Assert.Equal(new[] { bundleId }, withPurchased["CompositeResources"].Select(c => (int)c["CompositeResourceId"]));
                Assert.Empty(ownOnly["CompositeResources"]);
            }
        }

        #region Helpers

        /// <summary>
        /// The in-memory server with a valid token for the host administrator; the transactions of
        /// other groups that the controllers take but these routes don't use are mocks.
        /// </summary>
        private static ApiServer CreateServer()
        {
            var tokens = new Mock<ITokenTransaction>();
            tokens.Setup(t => t.ValidateToken("valid-token", It.IsAny<string>())).Returns(new UserDto { UserId = 1, UserName = "admin", IsSubadmin = false });
            tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(new UserDto { UserId = 9201, UserName = "customer-9201", IsSubadmin = false });
            return new ApiServer(builder =>
            {
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                builder.RegisterInstance(new Mock<IUserTransaction>().Object).As<IUserTransaction>();
                builder.RegisterInstance(new Mock<IItemRecurringDurationsTransaction>().Object).As<IItemRecurringDurationsTransaction>();
                builder.RegisterInstance(new Mock<IRecurringDurationsTransaction>().Object).As<IRecurringDurationsTransaction>();
                builder.RegisterInstance(new Mock<IInvoiceTransaction>().Object).As<IInvoiceTransaction>();
                builder.RegisterInstance(new Mock<IBillingReportTransaction>().Object).As<IBillingReportTransaction>();
                builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
            });
        }

        private static async Task<JObject> Send(ApiServer server, HttpMethod method, string path, JObject body = null, HttpStatusCode expected = HttpStatusCode.OK, string token = Token)
        {
            var response = await server.SendAsync(method, path, body == null ? null : Json(body), token);
            var text = response.Content == null ? string.Empty : await response.Content.ReadAsStringAsync();
            Assert.True(expected == response.StatusCode, response.StatusCode + ": " + text);
            return text.StartsWith("{") ? JObject.Parse(text) : new JObject();
        }

        private static StringContent Json(JObject body)
        {
            return new StringContent(body.ToString(), Encoding.UTF8, "application/json");
        }

        private static string Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
