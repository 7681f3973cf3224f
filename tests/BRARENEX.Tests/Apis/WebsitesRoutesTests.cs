using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints.FtpServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.WebServerService;
using BRARENEX.Stubs.FtpServerAgent;
using BRARENEX.Stubs.WebServerAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The websites routes through the in-memory server to PostgreSQL and the web server and FTP
    /// agent stand-ins, on a server with a web role, for a customer whose plan holds one website.
    /// </summary>
    public class WebsitesRoutesTests : IDisposable
    {
        private const int Owner = 35;

        private readonly WebServerAgentStandIn _agent = new WebServerAgentStandIn();
        private readonly FtpServerAgentStandIn _ftpAgent = new FtpServerAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public WebsitesRoutesTests()
        {
            _server = new HostingServer((typeof(IWebServerService), _agent, ServicePathConstants.WebServerEndpointService),
                (typeof(IFtpServerService), _ftpAgent, ServicePathConstants.FtpServerEndpointService));
            _roleId = _server.AddRole(1, new WebServerRole { Webspace = @"D:\webspace", SelectedWebServerType = "IIS", SslEnabledWebsite = "ssl.host.example" });
            HostingServer.Sql(@"INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9002, 'test-web-plan', 1);
                INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9002, ""resourceid"", 1 FROM ""resource"" WHERE ""systemname"" = 'Websites';
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9002, " + Owner + ", 1, 1)");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""hostheader""; DELETE FROM ""parkeddomain""; DELETE FROM ""ssl""; DELETE FROM ""ftpuser""; DELETE FROM ""cronjob""; DELETE FROM ""website""; DELETE FROM ""user"" WHERE ""userid"" = " + Owner + @";
                DELETE FROM ""soldplan"" WHERE ""planid"" = 9002; DELETE FROM ""planresource"" WHERE ""planid"" = 9002; DELETE FROM ""plan"" WHERE ""planid"" = 9002");
            _server.Dispose();
        }

        private Task<JToken> AddWebsite(string name) => _server.Ok(HttpMethod.Post, "websites", Website(name));

        private JObject Website(string name) => new JObject { ["WebsiteName"] = name, ["ServerRoleId"] = _roleId, ["OwnerId"] = Owner };

        [Fact]
        public async Task A_website_is_made_on_the_web_role_server_bound_stopped_started_edited_and_deleted()
        {
            int websiteId = (int)(await AddWebsite("Shop.Example"))["WebsiteId"];
            Assert.Equal(@"D:\webspace\shop.example\wwwroot", _agent.GetVirtualDirectoryInfo(new VirtualDirectoryPDto { WebsiteName = "shop.example", VirtualDirectoryName = "/" }).VirDirectoryRootPath);
            Assert.Equal("shop.example", (string)(await _server.Ok(HttpMethod.Get, "websites?OwnerId=" + Owner))["Websites"].Single()["WebsiteName"]);

            // the name the web server holds is refused with the code's message; a second site is
            // beyond the plan
            var (takenStatus, taken) = await _server.Send(HttpMethod.Post, "websites", Website("shop.example"));
            Assert.Equal(HttpStatusCode.Conflict, takenStatus);
            Assert.Equal("This website name already in use. Please use a different name.", (string)taken);
            var (overStatus, over) = await _server.Send(HttpMethod.Post, "websites", Website("blog.example"));
            Assert.Equal(HttpStatusCode.BadRequest, overStatus);
            Assert.Equal("The plan allows no more websites.", (string)over["Message"]);

            await _server.Ok(HttpMethod.Post, "websites/" + websiteId + "/host-headers", new JObject { ["HostHeaderName"] = "store.example", ["Port"] = 8080 });
            var (portStatus, _) = await _server.Send(HttpMethod.Post, "websites/" + websiteId + "/host-headers", new JObject { ["HostHeaderName"] = "a.example", ["Port"] = 0x10000 });
            Assert.Equal(HttpStatusCode.BadRequest, portStatus);
            var headers = await _server.Ok(HttpMethod.Get, "websites/" + websiteId + "/host-headers");
            Assert.Equal(new[] { "shop.example", "www.shop.example", "store.example" }, headers["HostHeaders"].Select(h => (string)h["HostHeaderName"]));
            await _server.Ok(HttpMethod.Delete, "websites/" + websiteId + "/host-headers/store.example");
            Assert.Equal(2, _agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders.Count);

            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/stop");
            Assert.Equal("Stopped", _agent.GetSiteStatus(new WebsiteStatePDto { WebsiteName = "shop.example" }).State);
            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/start");
            Assert.Equal("Started", HostingServer.Scalar<string>(@"SELECT ""status"" FROM ""website"" WHERE ""websiteid"" = " + websiteId));

            var (ipStatus, _) = await _server.Send(HttpMethod.Put, "websites/" + websiteId, new JObject { ["IpAddress"] = "192.0.2" });
            Assert.Equal(HttpStatusCode.BadRequest, ipStatus);
            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/ipaddress", new JObject { ["IPAddress"] = "192.0.2.7" });
            Assert.All(_agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders, h => Assert.Equal("192.0.2.7", h.IpAddress));

            await _server.Ok(HttpMethod.Delete, "websites/" + websiteId);
            Assert.False(_agent.WebsiteExists(new WebsiteExistencePDto { WebsiteName = "shop.example" }).Exists);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""website"""));

            // the host, with no plan, is bound by no quota
            await _server.Ok(HttpMethod.Post, "websites", new JObject { ["WebsiteName"] = "host.example", ["ServerRoleId"] = _roleId });
        }

        [Fact]
        public async Task A_website_on_a_central_file_server_has_its_folder_looked_up_on_the_share_and_an_action_goes_on_when_it_is_not_there()
        {
            int websiteId = (int)(await AddWebsite("shop.example"))["WebsiteId"];
            HostingServer.Sql(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""serverip"", ""displayname"") VALUES (15, " + _server.ServerId + @", '127.0.0.1', 'test cfs')");

            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/stop");
            Assert.Equal("Stopped", _agent.GetSiteStatus(new WebsiteStatePDto { WebsiteName = "shop.example" }).State);
        }

        [Fact]
        public async Task A_websites_parked_domains_directories_redirect_errors_pool_ssl_and_ftp_users_are_added_listed_and_deleted()
        {
            int websiteId = (int)(await AddWebsite("shop.example"))["WebsiteId"];
            _agent.CreateWebsite(new WebsitePDto { WebsiteName = "ssl.host.example" });
            string site = "websites/" + websiteId;

            int parkedId = (int)(await _server.Ok(HttpMethod.Post, site + "/parked-domains", new JObject { ["ParkedDomainName"] = "shop.example.net" }))["ParkedDomainId"];
            Assert.Equal("shop.example.net", (string)(await _server.Ok(HttpMethod.Get, site + "/parked-domains"))["ParkedDomains"].Single()["ParkedDomainName"]);
            await _server.Ok(HttpMethod.Delete, site + "/parked-domains/" + parkedId);
            Assert.Empty((await _server.Ok(HttpMethod.Get, site + "/parked-domains"))["ParkedDomains"]);

            await _server.Ok(HttpMethod.Post, site + "/virtual-directories", new JObject { ["WebsiteName"] = "shop.example", ["VirtualDirectoryName"] = "blog" });
            Assert.Contains("blog", (await _server.Ok(HttpMethod.Get, site + "/virtual-directories"))["VirtualDirectories"].Select(d => (string)d["VirtualDirectoryName"]));
            await _server.Ok(HttpMethod.Delete, site + "/virtual-directories/vdName/blog");
            Assert.Null(_agent.GetVirtualDirectoryInfo(new VirtualDirectoryPDto { WebsiteName = "shop.example", VirtualDirectoryName = "blog" }));

            await _server.Ok(HttpMethod.Post, site + "/url-redirection", new JObject { ["EnableRedirectUrl"] = true, ["RedirectUrl"] = "https://shop.example.net/" });
            Assert.Equal("https://shop.example.net/", (string)(await _server.Ok(HttpMethod.Get, site + "/url-redirection"))["RedirectUrl"]);

            await _server.Ok(HttpMethod.Post, site + "/custom-errors", new JObject { ["WebsiteName"] = "shop.example", ["HttpError"] = "404", ["Type"] = "File", ["Contents"] = "404.html" });
            var (errorStatus, _) = await _server.Send(HttpMethod.Post, site + "/custom-errors", new JObject { ["WebsiteName"] = "shop.example", ["HttpError"] = "200", ["Type"] = "File" });
            Assert.Equal(HttpStatusCode.BadRequest, errorStatus);
            Assert.Equal("404.html", (string)(await _server.Ok(HttpMethod.Get, site + "/custom-errors"))["CustomErrors"].Single()["Contents"]);

            await _server.Ok(HttpMethod.Post, site + "/app-pools", new JObject { ["ApplicationPoolName"] = "shop.example", ["ManagedRuntimeVersion"] = "v4.0", ["ManagedRuntimeVersionUpdate"] = true });
            Assert.Equal("v4.0", (string)(await _server.Ok(HttpMethod.Get, site + "/app-pools/shop.example"))["ManagedRuntimeVersion"]);
            await _server.Ok(HttpMethod.Put, site + "/scripting/dotnet", new JObject { ["VirtualDirectoryName"] = "/", ["DotNetVersion"] = "v2.0" });
            Assert.Equal("v2.0", (string)(await _server.Ok(HttpMethod.Get, site + "/dotnetversions?vdirName=/"))["DotNetInstalledVersions"]);

            await _server.Ok(HttpMethod.Post, site + "/shared-ssl", new JObject { ["SslName"] = "shop", ["SslPath"] = @"D:\webspace\shop.example\wwwroot" });
            Assert.NotNull(_agent.GetVirtualDirectoryInfo(new VirtualDirectoryPDto { WebsiteName = "ssl.host.example", VirtualDirectoryName = "shop" }));
            int sslId = (int)(await _server.Ok(HttpMethod.Get, site + "/shared-ssl"))["Ssls"].Single()["SslId"];
            await _server.Ok(HttpMethod.Delete, site + "/shared-ssl/" + sslId);
            var csr = await _server.Ok(HttpMethod.Post, site + "/dedicated-ssl/csr", new JObject { ["CommonName"] = "shop.example", ["OrganizationName"] = "Shop", ["OrganizationalUnit"] = "Web", ["City"] = "Oslo", ["State"] = "Oslo", ["Country"] = 1 });
            Assert.Contains("CERTIFICATE REQUEST", (string)csr["FileContent"]);

            int ftpUserId = (int)(await _server.Ok(HttpMethod.Post, site + "/ftp-users", new JObject { ["WebsiteId"] = websiteId, ["UserName"] = "shop_ftp", ["Password"] = "S3cret!pw", ["PermittedPath"] = "/" }))["FtpUserId"];
            Assert.Equal("shop_ftp", (string)(await _server.Ok(HttpMethod.Get, site + "/ftp-users"))["FtpUsers"].Single()["UserName"]);
            await _server.Ok(HttpMethod.Put, site + "/ftp-users/" + ftpUserId + "/permissions", new JObject { ["Read"] = true, ["Write"] = false });
            Assert.False((bool)(await _server.Ok(HttpMethod.Get, site + "/ftp-users/" + ftpUserId))["Write"]);
            Assert.False(_ftpAgent.GetUser("shop_ftp").Write);
            await _server.Ok(HttpMethod.Delete, site + "/ftp-users/" + ftpUserId);
            Assert.Null(_ftpAgent.GetUser("shop_ftp"));

            // the inventory forgets the site the web server still holds; it is imported back for its owner
            HostingServer.Sql(@"DELETE FROM ""hostheader""; DELETE FROM ""website"";
                INSERT INTO ""user"" (""userid"", ""ownerid"", ""username"", ""emailaddress"", ""password"", ""fullname"", ""firstname"", ""lastname"", ""roleid"") VALUES (" + Owner + ", 1, 'shop-owner', 'shop@localhost', 'pw', 'Shop Owner', 'Shop', 'Owner', 3)");
            var import = new JObject { ["ProviderName"] = "IIS", ["ServerRoleId"] = _roleId, ["UserName"] = "shop-owner",
                ["WebsitesToImport"] = new JArray(new JObject { ["WebsiteName"] = "shop.example" }) };
            var imported = await _server.Ok(HttpMethod.Post, "websites/import", import);
            Assert.Equal(2L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""hostheader"" WHERE ""websiteid"" = " + imported["WebsiteId"]));
        }

        [Fact]
        public async Task Statistics_are_enabled_viewed_and_disabled_and_access_permissions_are_saved_on_the_web_server()
        {
            string site = "websites/" + (int)(await AddWebsite("shop.example"))["WebsiteId"];
            Assert.Equal("Statistics are not enabled for shop.example.", (string)(await _server.Ok(HttpMethod.Get, site + "/stats/view"))["Message"]);
            await _server.Ok(HttpMethod.Put, site + "/stats/enable");
            Assert.Equal("http://shop.example/stats/", (string)(await _server.Ok(HttpMethod.Get, site + "/stats/view"))["URL"]);
            await _server.Ok(HttpMethod.Put, site + "/stats/disable");
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""statsenabled"" FROM ""website"""));

            await _server.Ok(HttpMethod.Post, site + "/access-permissions", new JObject { ["ReadPermission"] = true, ["AllowAnonymous"] = true });
            var saved = await _server.Ok(HttpMethod.Get, site + "/access-permissions");
            Assert.True((bool)saved["ReadPermission"] && (bool)saved["AllowAnonymous"] && !(bool)saved["WritePermission"]);
        }

        [Fact]
        public async Task A_cron_job_is_kept_on_the_web_server_listed_and_deleted_and_the_same_command_twice_is_refused()
        {
            string site = "websites/" + (int)(await AddWebsite("shop.example"))["WebsiteId"] + "/cronjob";
            var job = new JObject { ["CJCommand"] = "php cron.php", ["CJMinute"] = "0", ["CJHour"] = "3", ["CJDay"] = "*", ["CJMonth"] = "*", ["CJWeekDay"] = "*" };

            await _server.Ok(HttpMethod.Post, site, job);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, site, job)).Status);
            int id = (int)(await _server.Ok(HttpMethod.Get, site))["CronJobs"].Single()["CronJobId"];

            // an edit replaces the job on the web server; a command another job has is refused with the server's reason
            job["CJCommand"] = "php tasks.php";
            await _server.Ok(HttpMethod.Put, site + "/" + id, job);
            Assert.Equal("php tasks.php", (string)(await _server.Ok(HttpMethod.Get, site + "/" + id))["CJCommand"]);
            Assert.False(_agent.DeleteCronJob(new BRARENEX.Common.Provisioning.Dtos.WebServer.CronJobPDto { WebsiteName = "shop.example", CJCommand = "php cron.php" }).IsSucceed);
            _agent.AddCronJob(new BRARENEX.Common.Provisioning.Dtos.WebServer.CronJobPDto { WebsiteName = "shop.example", CJCommand = "php other.php" });
            job["CJCommand"] = "php other.php";
            var (takenStatus, taken) = await _server.Send(HttpMethod.Put, site + "/" + id, job);
            Assert.Equal(HttpStatusCode.BadRequest, takenStatus);
            Assert.Equal("The cron job php other.php already exists.", (string)taken["Message"]);

            await _server.Ok(HttpMethod.Delete, site + "/" + id);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""cronjob"""));
            Assert.False(_agent.DeleteCronJob(new BRARENEX.Common.Provisioning.Dtos.WebServer.CronJobPDto { WebsiteName = "shop.example", CJCommand = "php tasks.php" }).IsSucceed);
        }

        [Fact]
        public async Task The_web_server_routes_answer_the_servers_websites_addresses_and_ftp_sites()
        {
            await AddWebsite("shop.example");
            _agent.CreateWebsite(new WebsitePDto { WebsiteName = "Default Web Site" });
            _ftpAgent.CreateFtpSite(new BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto { SiteName = "Default FTP Site" });
            int serverId = _server.ServerId;

            Assert.Equal(new[] { "shop.example" }, (await _server.Ok(HttpMethod.Get, "web-server/" + serverId + "/websites"))["ServerWebsitesList"].Select(w => (string)w["WebsiteName"]));
            Assert.Equal(new[] { "Default Web Site", "shop.example" }, (await _server.Ok(HttpMethod.Get, "web-server/websites?ServerId=" + serverId))["ServerWebsitesList"].Select(w => (string)w["WebsiteName"]));
            Assert.Contains("127.0.0.1", (await _server.Ok(HttpMethod.Get, "web-server/GarvaRen?ServerId=" + serverId))["ServerGarvarenList"].Select(ip => (string)ip["IpAddress"]));
            Assert.Empty((await _server.Ok(HttpMethod.Get, "web-server/domain-controllers?ServerId=" + serverId))["DomainControllersList"]);
            Assert.Equal("Default FTP Site", (string)(await _server.Ok(HttpMethod.Get, "ftp-server/sites?ServerId=" + serverId + "&FtpServerType=MSFTP"))["FtpSites"].Single()["SiteName"]);

            // an address a website is bound to is no longer free
            int websiteId = HostingServer.Scalar<int>(@"SELECT ""websiteid"" FROM ""website""");
            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/ipaddress", new JObject { ["IPAddress"] = "127.0.0.1" });
            Assert.DoesNotContain("127.0.0.1", (await _server.Ok(HttpMethod.Get, "web-server/" + _roleId + "/freeips"))["ServerGarvarenList"].Select(ip => (string)ip["IpAddress"]));
        }

        [Fact]
        public async Task A_website_passes_to_a_customer_whose_plan_holds_one_more_and_is_found_by_part_of_its_name()
        {
            int websiteId = (int)(await AddWebsite("shop.example"))["WebsiteId"];
            var (status, refused) = await _server.Send(HttpMethod.Put, "websites/" + websiteId + "/transfer", new JObject { ["OwnerId"] = Owner + 1 });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal("The plan allows no more websites.", (string)refused["Message"]);

            HostingServer.Sql(@"INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9002, " + (Owner + 1) + ", 1, 1)");
            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/transfer", new JObject { ["OwnerId"] = Owner + 1 });
            // the transfer page's choices: the new owner's websites whose name holds the term
            var found = await _server.Ok(HttpMethod.Get, "websites?ownerId=" + (Owner + 1) + "&websiteName=shop&exactNameMatch=False");
            Assert.Equal(websiteId, (int)found["Websites"].Single()["WebsiteId"]);
            // the host, with no plan, takes it back
            await _server.Ok(HttpMethod.Put, "websites/" + websiteId + "/transfer", new JObject { ["OwnerId"] = 1 });
        }
    }
}
