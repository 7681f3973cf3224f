using System;
using System.IO;
using Path = System.IO.Path;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.ServerInfoService;
using BRARENEX.Provisioning.Endpoints.WebsiteManagerService;
using BRARENEX.Stubs.ServerInfoAgent;
using BRARENEX.Stubs.WebsiteManagerAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The backup settings (RbxSettings routes), the rebuild jobs of the rbx/servers routes and a server's
    /// backup (services/rbx-backup), through the in-memory server to PostgreSQL and the managed server's
    /// server-info and sites' agents (its one website, shop.example, a folder of the sites folder).
    /// </summary>
    public class RbxTests : IDisposable
    {
        private readonly HostingServer _server;
        private readonly int _target;
        private readonly string _sites = Path.Combine(Path.GetTempPath(), "rbx-sites-" + Guid.NewGuid());
        private readonly string _store = Path.Combine(Path.GetTempPath(), "rbx-store-" + Guid.NewGuid());

        public RbxTests()
        {
            Directory.CreateDirectory(Path.Combine(_sites, "shop.example"));
            File.WriteAllText(Path.Combine(_sites, "shop.example", "index.html"), "shop");
            _server = new HostingServer((typeof(IServerInfoService), new ServerInfoAgentStandIn(new[] { "ServerInfoService" }), ServicePathConstants.ServerInfoEndpointService),
                (typeof(IWebsiteManagerService), new WebsiteManagerAgentStandIn(_sites), ServicePathConstants.WebsiteManagerEndpointService));
            _target = HostingServer.Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""serverip"") VALUES ('rbx-target', '127.0.0.2') RETURNING ""serverid""");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""rbxsettings""; DELETE FROM ""rbxjoblog""; DELETE FROM ""servers"" WHERE ""serverid"" = " + _target);
            _server.Dispose();
            Directory.Delete(_sites, true);
            if (Directory.Exists(_store)) Directory.Delete(_store, true);
        }

        [Fact]
        public async Task A_servers_backup_copies_its_websites_through_its_agent_and_its_job_ends_completed()
        {
            HostingServer.Sql(@"UPDATE ""servers"" SET ""isprimary"" = true WHERE ""serverid"" = " + _server.ServerId);
            await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, Setting());

            var answer = await _server.Ok(HttpMethod.Put, "services/rbx-backup/" + _server.ServerId);

            Assert.Equal("Backup version 1 of Hosting completed", (string)answer["Message"]);
            Assert.Equal("Completed", HostingServer.Scalar<string>(@"SELECT ""level"" FROM ""rbxjoblog"" WHERE ""issummary"" AND ""jobid"" = '" + answer["UniqueId"] + "'"));
            // the copies are kept in the server's folder of its session under the backup path of its settings, where a restore looks
            var name = HostingServer.Scalar<string>(@"SELECT ""name"" FROM ""servers"" WHERE ""serverid"" = " + _server.ServerId);
            var backup = Path.Combine(_store, name, name, "Backups", "Current.shop.example");
            Assert.True(File.Exists(Path.Combine(backup, "index.html")));
            // the job tells the websites it copied, and a server without the NexusDev and NexusWeb sites has none to fail on
            string job = @"FROM ""rbxjoblog"" WHERE ""jobid"" = '" + answer["UniqueId"] + "'";
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) " + job + @" AND ""message"" LIKE 'Backup version 1: 1 websites,%'"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) " + job + @" AND (""message"" LIKE '%NullReferenceException%' OR ""message"" LIKE 'Problem while backing up%')"));
            var (missingStatus, missing) = await _server.Send(HttpMethod.Put, "services/rbx-backup/" + (_target + 1000));
            Assert.Equal(HttpStatusCode.NotFound, missingStatus);
            Assert.Equal("The server was not found.", (string)missing["Message"]);

            // restored onto another server: the backup's webspace copied to its webspace path, a backup not found told in the job
            var restore = Rebuild("127.0.0.1");
            restore["BackupPath"] = backup;
            restore["WebspacePath"] = Path.Combine(_sites, "restored");
            await _server.Ok(HttpMethod.Put, "rbx/servers/" + _target + "/restore", restore);
            Assert.Equal("shop", File.ReadAllText(Path.Combine(_sites, "restored", "index.html")));
            restore["BackupPath"] = Path.Combine(_sites, "none");
            await _server.Ok(HttpMethod.Put, "rbx/servers/" + _target + "/restore", restore);
            Assert.Equal(new[] { "Completed", "Error An error occured while copying a folder" }, HostingServer.Scalar<string>(@"SELECT string_agg(""level"" || CASE WHEN ""level"" = 'Error' THEN ' ' || ""message"" ELSE '' END, ',' ORDER BY ""id"") FROM ""rbxjoblog"" WHERE ""issummary"" AND ""isrecovery""").Split(','));
        }

        private JObject Setting(int id = 0) => new JObject { ["Id"] = id, ["BackupPath"] = _store, ["Frequency"] = "Daily", ["PurgeAfterDays"] = 7 };

        private JObject Rebuild(string fromIp) => new JObject { ["IpAddress"] = fromIp, ["BackupPath"] = "/backups", ["WebRoleConfigured"] = true, ["DnsRoleConfigured"] = true, ["IgnoreDns"] = true };

        [Fact]
        public async Task A_servers_backup_setting_is_added_listed_changed_its_rebuild_logged_and_the_setting_deleted()
        {
            _server.AddRole(8, new ExchangeServerRole { SelectedExchangeServerType = "exchange2016" });
            var added = await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, Setting());
            int id = (int)added["Id"];
            Assert.Equal(_server.ServerId, (int)added["ManagedServerId"]);
            Assert.Equal(_store, HostingServer.Scalar<string>(@"SELECT ""backuppath"" FROM ""rbxsettings"" WHERE ""id"" = " + id));

            var servers = (JArray)await _server.Ok(HttpMethod.Get, "rbx/servers");
            Assert.Equal("test-hosting 127.0.0.1", servers[0]["ManagedServerHostName"] + " " + servers[0]["ManagedServerIpAddress"]);
            Assert.EndsWith("GB", (string)servers[0]["ManagedServerFreeSpaceToString"]);

            var edit = Setting(id);
            edit["PurgeAfterDays"] = 30;
            var changed = await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, edit);
            Assert.Equal(30, (int)changed["PurgeAfterDays"]);
            Assert.Equal(30, (int)(await _server.Ok(HttpMethod.Get, "RbxSettings/" + _server.ServerId))["purgeAfterDays"]);

            Assert.Equal("The process is started successfully", (string)(await _server.Ok(HttpMethod.Put, "rbx/servers/" + _target + "/restore", Rebuild("127.0.0.1")))["Message"]);
            var jobId = HostingServer.Scalar<Guid>(@"SELECT ""jobid"" FROM ""rbxjoblog"" WHERE ""issummary""");
            var log = await _server.Ok(HttpMethod.Get, "rbx/servers/" + _server.ServerId + "/Logging?JobId=" + jobId + "&IsRecovery=true");
            Assert.Equal("Running", (string)log["Summary"]["Level"]);
            Assert.Equal("Web role to restore", (string)log["Logs"].Single()["Message"]);

            await _server.Ok(HttpMethod.Delete, "RbxSettings/" + _server.ServerId);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""rbxsettings"""));
        }

        [Fact]
        public async Task A_second_setting_for_a_server_conflicts_and_a_rebuild_is_refused_onto_its_own_server_from_one_not_backed_up_or_twice()
        {
            await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, Setting());
            var (status, answer) = await _server.Send(HttpMethod.Post, "RbxSettings/" + _server.ServerId, Setting());
            Assert.Equal(HttpStatusCode.Conflict, status);
            Assert.Contains("already has backup settings", (string)answer["Message"]);

            Assert.Equal(HttpStatusCode.Forbidden, (await _server.Send(HttpMethod.Put, "rbx/servers/" + _server.ServerId + "/restore", Rebuild("127.0.0.1"))).Status);
            Assert.Equal(HttpStatusCode.Forbidden, (await _server.Send(HttpMethod.Put, "rbx/servers/" + _target + "/restore", Rebuild("127.0.0.2"))).Status);

            await _server.Ok(HttpMethod.Put, "rbx/servers/" + _target + "/restore", Rebuild("127.0.0.1"));
            Assert.Equal(HttpStatusCode.Conflict, (await _server.Send(HttpMethod.Put, "rbx/servers/" + _target + "/restore", Rebuild("127.0.0.1"))).Status);
            // a server being rebuilt keeps its backup settings as they are
            Assert.Equal(HttpStatusCode.Forbidden, (await _server.Send(HttpMethod.Post, "RbxSettings/" + _target, Setting())).Status);
        }
    }
}
