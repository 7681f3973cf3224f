using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.BandWidthUsage;
using BRARENEX.Workflow.Apis.Models.DiskUsage;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Disk and bandwidth usage through the reports' usage routes, the in-memory server and PostgreSQL: the
    /// usage the transactions record for the host's customer 9401, read back as its disk report, the users'
    /// lists and the bandwidth graph.
    /// </summary>
    public class UsageReportTests : IDisposable
    {
        private const double MB = 1024 * 1024;
        private readonly HostingServer _server = new HostingServer();

        public UsageReportTests()
        {
            HostingServer.Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""emailaddress"", ""roleid"") VALUES
                (9401, 1, 'customer-9401', 'ann@contoso.example', 3), (9402, 1, 'customer-9402', 'bob@contoso.example', 3)");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""diskusagereport""; DELETE FROM ""importreport""; DELETE FROM ""bandwidthusage"";
                DELETE FROM ""user"" WHERE ""userid"" IN (9401, 9402)");
            _server.Dispose();
        }

        private static void Traffic(int userId, double upload, double download)
        {
            new BandWidthUsageTransaction().AddBandWidthUsage(new BandwidthUsageInputDto { UserType = "customer", UserId = userId, RequestMapping = "websites", ResponseCode = "200", Upload = upload, Download = download, AddedBy = userId });
        }

        [Fact]
        public async Task A_users_disk_usage_is_kept_as_its_latest_measure_and_reported_with_its_uploads()
        {
            var disk = new DiskUsageTransaction();
            disk.AddDiskUsage(new DiskUsageInputDto { ApiUserId = 9401, DiskSpaceUsed = 3 * MB, UsageDate = DateTime.Today.AddDays(-1) });
            Assert.True(disk.AddDiskUsage(new DiskUsageInputDto { ApiUserId = 9401, DiskSpaceUsed = 5 * MB, UsageDate = DateTime.Today }).DiskUsageReportId > 0);
            HostingServer.Sql(@"INSERT INTO ""importreport"" (""apiuserid"", ""jobflavourid"") VALUES
                (9401, '00000000-0000-0000-0000-000000000000'), (9401, '00000000-0000-0000-0000-000000000000'), (9401, gen_random_uuid())");

            var report = await _server.Ok(HttpMethod.Get, "reports/disk-usage-report/true?OwnerId=9401");
            Assert.Equal(5 * MB, (double)report["TotalDiskSize"]);
            Assert.Equal(new[] { 3, 2, 1 }, new[] { (int)report["TotalUploads"], (int)report["VideoUploads"], (int)report["ImageUploads"] });
            var users = await _server.Ok(HttpMethod.Get, "reports/disk-usage-users-report?OwnerId=9401&UserName=contoso");
            Assert.Equal("customer-9401", (string)users["DiskUsageUserList"].Single()["APIName"]);
            Assert.Equal(5 * 1024.0, (double)users["UsersList"].Single(u => (string)u["UserName"] == "customer-9401")["TotalUsed"]);
            Assert.Equal(1, (int)users["TotalRecords"]);
            // the host's list holds its customers' rows
            Assert.Equal("customer-9401", (string)(await _server.Ok(HttpMethod.Get, "reports/disk-usage-users-report?OwnerId=1"))["UsersList"].Single()["UserName"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""diskusagereport"" WHERE ""apiuserid"" = 9401"));
        }

        [Fact]
        public async Task A_users_traffic_is_listed_with_its_owners_customers_and_drawn_per_day()
        {
            Traffic(9401, 2 * MB, 3 * MB);
            Traffic(9401, 0, 1 * MB);
            Traffic(9402, 1 * MB, 0);

            var users = await _server.Ok(HttpMethod.Get, "reports/bandwidth-usage-users-report?UserID=1&Format=2&orderColumn=total&OrderBySizeDesc=true");
            var rows = users["usersUsages"].Where(u => (int)u["UserId"] >= 9401).ToList();
            Assert.Equal(new[] { "customer-9401", "customer-9402" }, rows.Select(u => (string)u["UserName"]));
            Assert.Equal(new[] { 4.0, 2.0, 6.0 }, new[] { (double)rows[0]["Download"], (double)rows[0]["Upload"], (double)rows[0]["Total"] });
            Assert.Equal(6.0, (double)users["UsersList"].Single(u => (int)u["UserId"] == 9401)["TotalUsed"]);
            Assert.Equal(users["UsersList"].Count(), (int)users["TotalRecords"]);

            // traffic of two months ago stays out of the last month's graph
            HostingServer.Sql(@"INSERT INTO ""bandwidthusage"" (""userid"", ""download"", ""usagedate"") VALUES (9401, 1, localtimestamp - interval '2 months')");
            var graph = await _server.Ok(HttpMethod.Get, "reports/bandwidth-usage-report/x?UserID=9401&ForUser=true&GraphType=2&IntervalFormat=6&Months=1");
            Assert.Equal(new[] { "Download", "Upload", "Total" }, graph["datasets"].Select(d => (string)d["label"]));
            Assert.Equal(6.0, (double)graph["datasets"][2]["data"].Single());
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), (string)graph["labels"].Single());
            Assert.Equal(6.0 * MB, (double)graph["BandwidthReport"].Single()["Value"]);
        }

        [Theory]
        [InlineData(9402, "No disk usage is recorded for the user.")]
        [InlineData(9499, "The user does not exist.")]
        public async Task A_disk_report_of_a_user_without_usage_or_of_no_user_is_refused(int userId, string message)
        {
            var (status, answer) = await _server.Send(HttpMethod.Get, "reports/disk-usage-report/true?OwnerId=" + userId);
            Assert.Equal(HttpStatusCode.ExpectationFailed, status);
            Assert.Equal(message, (string)answer["Messages"].Single());
        }

        [Fact]
        public async Task A_line_graph_shows_only_the_period_of_its_start_date()
        {
            Traffic(9401, 0, 2 * MB);
            HostingServer.Sql(@"INSERT INTO ""bandwidthusage"" (""userid"", ""download"", ""usagedate"") VALUES (9401, 5242880, localtimestamp - interval '2 days')");
            string search = "reports/bandwidth-usage-report/x?UserID=9401&ForUser=true&IntervalFormat=6&FromDate=" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd");

            var bars = await _server.Ok(HttpMethod.Get, search + "&GraphType=2");
            Assert.Equal(new[] { 5.0, 2.0 }, bars["datasets"][0]["data"].Select(v => (double)v));
            var line = await _server.Ok(HttpMethod.Get, search + "&GraphType=1");
            Assert.Equal(5.0, (double)line["datasets"][0]["data"].Single());
        }

        [Theory]
        [InlineData(0, 3145728.0)]
        [InlineData(1, 3072.0)]
        [InlineData(3, 0.0)]
        public async Task A_users_list_shows_the_traffic_in_the_unit_asked(int format, double download)
        {
            Traffic(9401, 0, 3 * MB);
            var users = await _server.Ok(HttpMethod.Get, "reports/bandwidth-usage-users-report?UserID=9401&ForUser=true&Format=" + format);
            Assert.Equal(download, (double)users["usersUsages"].Single()["Download"]);
        }
    }
}
