using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Xunit;
using static BRARENEX.Tests.Apis.BillingApi;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The quota report (reports/quota) through the in-memory server against PostgreSQL's quota report view,
    /// from customer 71 sold two days ago a plan of 2 websites.
    /// </summary>
    public class QuotaReportTests : IDisposable
    {
        public QuotaReportTests()
        {
            Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (71, 1, 'customer71', 3);
                  INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9071, 'quota-plan', 1);
                  INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9071, ""resourceid"", 2 FROM ""resource"" WHERE ""systemname"" = 'Websites';
                  INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"", ""solddate"") VALUES (9071, 71, 1, 1, now() - interval '2 days')");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""soldplan"" WHERE ""planid"" = 9071; DELETE FROM ""planresource"" WHERE ""planid"" = 9071;
                  DELETE FROM ""plan"" WHERE ""planid"" = 9071; DELETE FROM ""user"" WHERE ""userid"" = 71;
                  DELETE FROM ""dynamicreportfilteroperation""; DELETE FROM ""dynamicreportfilter"";
                  DELETE FROM ""formusercontrolelementvalue""; DELETE FROM ""formusercontrolelement""");
        }

        [Fact]
        public async Task The_customers_quota_report_lists_the_sold_plans_resource_as_its_summary_and_its_paged_report()
        {
            using (var server = Server())
            {
                var summary = await Json(await Send(server, HttpMethod.Get, "reports/quota?UserId=71"));
                var visit = Assert.Single(summary["CustomVisitsDict"]);
                Assert.Equal("Websites", (string)visit["ResourceName"]);
                Assert.Equal(0, (int)visit["NoOfVisits"]);
                Assert.Equal(DateTime.UtcNow.Date.AddDays(-2), ((DateTime)visit["LastUsedDate"]).Date);
                var held = Assert.Single(summary["ReportResources"]);
                Assert.Equal(new[] { "Websites", "2" }, new[] { (string)held["ResourceName"], (string)held["AllocatedQty"] });

                var paged = await Json(await Send(server, HttpMethod.Get, "reports/quota?UserId=71&PageSize=10&ResourcesNames=Websites,Disk"));
                Assert.Equal(1, (int)paged["RecodsCount"]);
                Assert.Equal(2, paged["CustomVisitsDict"].Count());
            }
        }

        [Fact]
        public async Task Each_resource_the_customer_holds_is_a_row_of_its_quota_report()
        {
            Sql(@"INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9071, ""resourceid"", 3 FROM ""resource"" WHERE ""systemname"" = 'Databases'");
            using (var server = Server())
            {
                var report = await Json(await Send(server, HttpMethod.Get, "reports/quota?UserId=71"));
                Assert.Equal(new[] { "Databases 3", "Websites 2" }, report["ReportResources"].Select(r => r["ResourceName"] + " " + r["AllocatedQty"]).OrderBy(r => r));
            }
        }

        [Theory]
        [InlineData("Websites", 1)]
        [InlineData("Disk", 0)]
        [InlineData("", 1)]
        public async Task The_allocated_resource_report_holds_the_users_resources_of_the_names_asked(string names, int count)
        {
            using (var server = Server())
            {
                var report = await Json(await Send(server, HttpMethod.Get, "reports/quota/71/allocated-resource-report?resourceNames=" + names));
                Assert.Equal(count, report["ReportResources"].Count());
                Assert.All(report["ReportResources"], r => Assert.Equal(2, (int)r["AllocatedQty"]));
            }
        }

        [Fact]
        public async Task A_filter_of_the_user_login_report_is_listed_on_its_column_updated_and_deleted_once()
        {
            using (var server = Server())
            {
                Sql(@"INSERT INTO ""formusercontrolelement"" (""id"", ""formid"", ""controltypeid"", ""name"") VALUES (9071, 1, 2, 'User Name');
                      INSERT INTO ""formusercontrolelementvalue"" (""formusercontrolelementid"", ""formid"", ""elementvalue"") VALUES (9071, 1, 'customer71')");
                var rows = await Json(await Send(server, HttpMethod.Get, "reports/User%20Login"));
                Assert.NotEmpty((string)rows["AccountNo"]);
                // no page size (the download): all its rows
                Assert.Contains("customer71", rows["Report"].Select(r => (string)r["value"]));
                Assert.Single((await Json(await Send(server, HttpMethod.Get, "reports/dynamic-reports?GroupId=1&PageSize=-1")))["DynamicReports"]);
                var added = await Json(await Send(server, HttpMethod.Post, "reports/dynamic-reports/1/filters", new { ColumnId = 1, FilterValue = "customer71" }));
                var filter = Assert.Single((await Json(await Send(server, HttpMethod.Get, "reports/dynamic-reports/1/filters")))["Filters"]);
                Assert.Equal(new[] { (string)added["FilterId"], "customer71" }, new[] { (string)filter["FilterId"], (string)filter["FilterValue"] });

                var url = "reports/dynamic-reports/1/filters/" + added["FilterId"];
                await Send(server, HttpMethod.Put, url, new { ColumnId = 1, FilterValue = "customer72" });
                Assert.Equal("customer72", (string)Assert.Single((await Json(await Send(server, HttpMethod.Get, "reports/dynamic-reports/1/filters")))["Filters"])["FilterValue"]);
                Assert.Equal(HttpStatusCode.OK, (await Send(server, HttpMethod.Delete, url)).StatusCode);
                var again = await Send(server, HttpMethod.Delete, url);
                Assert.Equal(HttpStatusCode.NotFound, again.StatusCode);
                Assert.Equal("Report filter not found", (string)(await Json(again))["Message"]);
            }
        }

        [Fact]
        public async Task A_criteria_that_sets_a_column_instead_of_comparing_it_is_refused()
        {
            using (var server = Server())
            {
                Sql(@"INSERT INTO ""formusercontrolelement"" (""id"", ""formid"", ""controltypeid"", ""name"") VALUES (9071, 1, 2, 'User Name');
                      INSERT INTO ""formusercontrolelementvalue"" (""formusercontrolelementid"", ""formid"", ""elementvalue"") VALUES (9071, 1, 'customer71')");
                var compared = await Send(server, HttpMethod.Get, "reports/User%20Login?IsCriteriaExpression=true&Criteria=" + Uri.EscapeDataString("i.DynamicReportFormElement.IsColumnInList == true"));
                var set = await Send(server, HttpMethod.Get, "reports/User%20Login?IsCriteriaExpression=true&Criteria=" + Uri.EscapeDataString("i.DynamicReportFormElement.IsColumnInList = false"));

                Assert.Contains("customer71", (await Json(compared))["Report"].Select(r => (string)r["value"]));
                Assert.Equal(HttpStatusCode.ExpectationFailed, set.StatusCode);
            }
        }

        [Fact]
        public async Task Another_users_report_is_shown_to_its_owner_and_not_to_another_customer()
        {
            using (var server = Server(builder =>
            {
                var tokens = new Mock<ITokenTransaction>();
                tokens.Setup(t => t.ValidateToken("reseller-token", It.IsAny<string>())).Returns(new UserDto { UserId = 70, IsSubadmin = false });
                tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(new UserDto { UserId = 72, IsSubadmin = false });
                builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                var users = new Mock<IUserTransaction>();
                users.Setup(u => u.GetUserDetails(71, false)).Returns(new UserDto { UserId = 71, OwnerId = 70 });
                builder.RegisterInstance(users.Object).As<IUserTransaction>();
            }))
            {
                var owner = await Json(await server.SendAsync(HttpMethod.Get, "reports/quota?UserId=71", null, "reseller70:reseller-token"));
                var other = await Json(await server.SendAsync(HttpMethod.Get, "reports/quota?UserId=71", null, "customer72:customer-token"));

                Assert.Equal("Websites", (string)Assert.Single(owner["CustomVisitsDict"])["ResourceName"]);
                Assert.Empty(other["CustomVisitsDict"]);
            }
        }

        [Theory]
        [InlineData("UserId=72")]
        [InlineData("UserId=71&ToDate=2000-01-01")]
        public async Task A_user_without_quota_rows_in_the_period_has_an_empty_report(string query)
        {
            using (var server = Server())
            {
                var response = await Send(server, HttpMethod.Get, "reports/quota?" + query);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Empty((await Json(response))["CustomVisitsDict"]);
            }
        }
    }
}
