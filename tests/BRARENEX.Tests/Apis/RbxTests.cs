using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A server's backup (Rbx) routes through the in-memory server to PostgreSQL, called as the
    /// panel's RbxServiceClient calls them: its settings set, read and removed, a restore, and its
    /// logged operations read.
    /// </summary>
    public class RbxTests : IDisposable
    {
        private readonly HostingServer _server = new HostingServer();

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""rbxsettings""; DELETE FROM ""rbxlogging""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_servers_backup_settings_are_set_read_changed_and_removed()
        {
            var path = "RbxSettings/" + _server.ServerId;
            var saved = await _server.Ok(HttpMethod.Post, path, new JObject
            {
                ["ServerId"] = _server.ServerId, ["Port"] = "21", ["Frequency"] = "Daily", ["BackupPathType"] = "UNC",
                ["BackupPath"] = @"\\store\backups", ["Login"] = "backup", ["Password"] = "secret", ["PurgeAfterDays"] = 7,
                ["WebRoleEnabled"] = true, ["DnsRoleEnabled"] = false, ["MailRoleEnabled"] = false, ["DatabaseRoleEnabled"] = true
            });
            Assert.Equal(@"\\store\backups", (string)saved["BackupPath"]);
            Assert.Equal(new[] { "Web", "Database" }, saved["EnabledRoles"].ToObject<string[]>());

            await _server.Ok(HttpMethod.Post, path, new JObject { ["ServerId"] = _server.ServerId, ["Port"] = "22", ["Frequency"] = "Weekly", ["DayOfWeek"] = "Sunday" });
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""rbxsettings"" WHERE ""serverid"" = " + _server.ServerId));
            var read = await _server.Ok(HttpMethod.Get, path);
            Assert.Equal("Weekly", (string)read["frequency"]);
            Assert.Equal("Sunday", (string)read["dayOfWeek"]);

            await _server.Ok(HttpMethod.Delete, path);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""rbxsettings"" WHERE ""serverid"" = " + _server.ServerId));
        }

        [Fact]
        public async Task A_server_without_settings_reads_empty_ones_and_has_no_logs_and_one_not_there_is_not_found()
        {
            var read = await _server.Ok(HttpMethod.Get, "RbxSettings/" + _server.ServerId);
            Assert.Null((string)read["BackupPath"]);

            var (status, answer) = await _server.Send(HttpMethod.Get, "rbx/servers/" + _server.ServerId + "/Logging?OperationType=Backup");
            Assert.Equal(HttpStatusCode.NotFound, status);
            Assert.Equal("Node is not managed by RBX.", answer.ToString());

            (status, _) = await _server.Send(HttpMethod.Delete, "RbxSettings/" + (_server.ServerId + 1000));
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_restore_copies_the_backups_webspace_back_and_is_logged()
        {
            var backup = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "rbx-backup-" + Guid.NewGuid().ToString("N")));
            var webspace = Path.Combine(Path.GetTempPath(), "rbx-webspace-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(backup.FullName, "site"));
                File.WriteAllText(Path.Combine(backup.FullName, "site", "index.html"), "restored");
                await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, new JObject { ["ServerId"] = _server.ServerId, ["BackupPath"] = backup.FullName });

                await _server.Ok(HttpMethod.Put, "rbx/servers/" + _server.ServerId + "/restore", new JObject
                {
                    ["BackupPath"] = backup.FullName, ["WebspacePath"] = webspace, ["RestoreWebspace"] = true, ["ServerName"] = "test-hosting"
                });
                Assert.Equal("restored", File.ReadAllText(Path.Combine(webspace, "site", "index.html")));

                var answer = await _server.Ok(HttpMethod.Get, "rbx/servers/" + _server.ServerId + "/Logging?OperationType=Restore");
                var entry = answer["LoggingList"].Single();
                Assert.Equal(new[] { "Web", webspace, "Success" }, new[] { (string)entry["RoleName"], (string)entry["ObjectName"], (string)entry["Status"] });
            }
            finally
            {
                backup.Delete(true);
                if (Directory.Exists(webspace)) Directory.Delete(webspace, true);
            }
        }

        [Fact]
        public async Task The_last_logged_operation_of_a_type_is_read_back_object_by_object()
        {
            await _server.Ok(HttpMethod.Post, "RbxSettings/" + _server.ServerId, new JObject { ["ServerId"] = _server.ServerId, ["Port"] = "21" });
            var logs = new RbxLoggingHelper();
            logs.UpdateLoggingList(new RbxLoggingDto { RoleName = "Web", ObjectName = "example.com", Status = "Success" });
            logs.UpdateLoggingList(new RbxLoggingDto { RoleName = "Database", ObjectName = "shop", Status = "Failed", ErrorDescription = "disk full" });
            HostingServer.Sql(@"INSERT INTO ""rbxlogging"" (""serverid"", ""operationtype"", ""loggingpacket"", ""executiontime"") VALUES
                (" + _server.ServerId + @", 'Backup', '', now() - interval '1 day'),
                (" + _server.ServerId + @", 'Backup', '" + logs.SerializeLoggingList().Replace("'", "''") + @"', now()),
                (" + _server.ServerId + @", 'Restore', '', now())");

            var answer = await _server.Ok(HttpMethod.Get, "rbx/servers/" + _server.ServerId + "/Logging?OperationType=Backup");
            var list = answer["LoggingList"].ToObject<List<RbxLoggingDto>>();
            Assert.Equal(new[] { "example.com", "shop" }, list.ConvertAll(l => l.ObjectName));
            Assert.Equal("disk full", list[1].ErrorDescription);

            var (status, _) = await _server.Send(HttpMethod.Get, "rbx/servers/" + _server.ServerId + "/Logging?OperationType=Restore");
            Assert.Equal(HttpStatusCode.NotFound, status);
        }
    }
}
