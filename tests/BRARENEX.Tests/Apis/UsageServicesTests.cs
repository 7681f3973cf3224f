using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.WebServerService;
using BRARENEX.Stubs.WebServerAgent;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The scheduled usage collection (services/disk-usage, services/bandwidth-usage) through the in-memory server,
    /// PostgreSQL and the web server stand-in: customer 9501's website, whose root folder (a file and a W3C log) is on
    /// this machine's disk, on a plan whose disk space and bandwidth are 1 MB each.
    /// </summary>
    public class UsageServicesTests : IDisposable
    {
        private const string Log = "#Fields: date time cs-method cs-uri-stem sc-status sc-bytes cs-bytes\n";
        private readonly HostingServer _server = new HostingServer((typeof(IWebServerService), new WebServerAgentStandIn(), ServicePathConstants.WebServerEndpointService));
        private readonly string _root = Path.Combine(Path.GetTempPath(), "usage-" + Guid.NewGuid().ToString("N"));

        public UsageServicesTests()
        {
            Directory.CreateDirectory(Path.Combine(_root, "logs"));
            Directory.CreateDirectory(Path.Combine(_root, "wwwroot"));
            HostingServer.Sql(@"INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""roleid"") VALUES (9501, 1, 'customer-9501', 3);
                INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9501, 'usage-plan', 1);
                INSERT INTO ""planresource"" (""planid"", ""systemname"", ""quantity"") VALUES (9501, 'DiskSpace', 1), (9501, 'Bandwidth', 1);
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9501, 9501, 1, 1);
                INSERT INTO ""website"" (""ownerid"", ""websitename"", ""serverid"", ""rootfolderpath"") VALUES (9501, 'usage.example', " + _server.ServerId + ", '" + _root + "')");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""website""; DELETE FROM ""diskusagereport""; DELETE FROM ""bandwidthusage""; DELETE FROM ""notification"";
                DELETE FROM ""soldplan"" WHERE ""planid"" = 9501; DELETE FROM ""planresource"" WHERE ""planid"" = 9501; DELETE FROM ""plan"" WHERE ""planid"" = 9501;
                DELETE FROM ""user"" WHERE ""userid"" = 9501");
            _server.Dispose();
            Directory.Delete(_root, true);
        }

        private Task Run(string job) => _server.Ok(HttpMethod.Put, "services/" + job);

        private static long Notifications(string type) => HostingServer.Scalar<long>(@"SELECT count(*) FROM ""notification"" WHERE ""userid"" = 9501 AND ""notificationtype"" = '" + type + "'");

        [Fact]
        public async Task The_disk_usage_job_records_the_owners_measured_website_and_the_report_shows_it()
        {
            File.WriteAllBytes(Path.Combine(_root, "wwwroot", "index.html"), new byte[1000]);
            File.WriteAllText(Path.Combine(_root, "logs", "u_ex1.log"), Log);

            await Run("disk-usage");

            double bytes = 1000 + Log.Length;
            Assert.Equal(bytes, HostingServer.Scalar<double>(@"SELECT ""diskusage"" FROM ""website"" WHERE ""ownerid"" = 9501"));
            var report = await _server.Ok(HttpMethod.Get, "reports/disk-usage-report/true?OwnerId=9501");
            Assert.Equal(bytes, (double)report["TotalDiskSize"]);
            Assert.Equal(bytes, (double)report["DiskReport"][0]["Value"]);
            // listed with its plan's 1 MB in KB
            Assert.Equal(1024.0, (double)(await _server.Ok(HttpMethod.Get, "reports/disk-usage-users-report?OwnerId=9501"))["UsersList"][0]["TotalAllocated"]);
            // far below 90% of the plan's 1 MB: no notification
            Assert.Equal(0L, Notifications("DiskSpaceOverUsage"));
        }

        [Fact]
        public async Task The_bandwidth_job_records_only_the_traffic_grown_since_its_last_run()
        {
            var log = Path.Combine(_root, "logs", "u_ex1.log");
            File.WriteAllText(log, Log + "2026-12-14 10:00:00 GET / 200 3000 200\n");
            await Run("bandwidth-usage");
            File.AppendAllText(log, "2026-12-14 10:01:00 POST /form 200 1000 800\n");
            await Run("bandwidth-usage");

            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""bandwidthusage"" WHERE ""userid"" = 9501"));
            Assert.Equal(4000.0, HostingServer.Scalar<double>(@"SELECT sum(""download"") FROM ""bandwidthusage"" WHERE ""userid"" = 9501"));
            Assert.Equal(1000.0, HostingServer.Scalar<double>(@"SELECT sum(""upload"") FROM ""bandwidthusage"" WHERE ""userid"" = 9501"));
            var users = await _server.Ok(HttpMethod.Get, "reports/bandwidth-usage-users-report?UserID=9501&ForUser=true");
            Assert.Equal(5000.0, (double)users["usersUsages"][0]["Total"]);
            Assert.Equal(1024.0, (double)users["UsersList"][0]["TotalAllocated"]);
        }

        [Theory]
        [InlineData("disk-usage", "DiskSpaceOverUsage")]
        [InlineData("bandwidth-usage", "BandwidthOverUsage")]
        public async Task An_owner_past_the_hosts_threshold_of_its_plans_limit_is_notified(string job, string notification)
        {
            File.WriteAllBytes(Path.Combine(_root, "wwwroot", "big.zip"), new byte[1000000]);
            File.WriteAllText(Path.Combine(_root, "logs", "u_ex1.log"), Log + "2026-12-14 10:00:00 GET /big.zip 200 1000000 0\n");

            await Run(job);

            Assert.Equal(1L, Notifications(notification));
        }

        [Fact]
        public async Task A_website_whose_folder_is_gone_is_left_out_and_the_others_still_recorded()
        {
            File.WriteAllBytes(Path.Combine(_root, "wwwroot", "index.html"), new byte[500]);
            HostingServer.Sql(@"INSERT INTO ""website"" (""ownerid"", ""websitename"", ""serverid"", ""rootfolderpath"") VALUES (9501, 'gone.example', " + _server.ServerId + ", '/nonexistent/gone')");

            var (status, _) = await _server.Send(HttpMethod.Put, "services/disk-usage");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Equal(0.0, HostingServer.Scalar<double>(@"SELECT ""diskusage"" FROM ""website"" WHERE ""websitename"" = 'gone.example'"));
            Assert.Equal(500.0, HostingServer.Scalar<double>(@"SELECT ""diskspaceused"" FROM ""diskusagereport"" WHERE ""apiuserid"" = 9501"));
        }
    }
}
