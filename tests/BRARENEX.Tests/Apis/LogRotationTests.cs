using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The log-rotation routes through the in-memory server to PostgreSQL: the signed-in user's
    /// settings for a server's websites' logs, the server's own settings and the daily schedule.
    /// </summary>
    public class LogRotationTests : IDisposable
    {
        private readonly HostingServer _server = new HostingServer();

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""logrotation""; DELETE FROM ""hcconfigurations"" WHERE ""sectionname"" LIKE 'CustomPlan:%' OR ""sectionname"" = 'ScheduledJobs'; DELETE FROM ""servers"" WHERE ""name"" = 'rotation-other'");
            _server.Dispose();
        }

        [Fact]
        public async Task A_users_log_rotation_is_added_read_changed_and_deleted()
        {
            var added = await _server.Ok(HttpMethod.Post, "log-rotation", new JObject
            {
                ["OwnerId"] = 1, ["ServerId"] = _server.ServerId, ["Active"] = true, ["MaxLogAge"] = 30, ["MaxLogSizeMb"] = 50,
                ["AutomaticChecked"] = true, ["AutomaticHour"] = 2, ["AutomaticMinutes"] = 30
            });
            int id = (int)added["LogRotationId"];
            Assert.True(id > 0);
            Assert.Equal("True", HostingServer.Scalar<string>(@"SELECT ""value"" FROM ""hcconfigurations"" WHERE ""sectionname"" = 'CustomPlan:" + _server.ServerId + @"' AND ""systemname"" = 'LogRotationActive'"));
            Assert.Equal("02:30", HostingServer.Scalar<string>(@"SELECT ""value"" FROM ""hcconfigurations"" WHERE ""systemname"" = 'DailyLogRotation'"));

            var read = await _server.Ok(HttpMethod.Get, "log-rotation");
            Assert.Equal(id, (int)read["LogRotationId"]);
            Assert.Equal(30, (int)read["MaxLogAge"]);

            // the rotation is moved to another server
            int other = HostingServer.Scalar<int>(@"INSERT INTO ""servers"" (""name"", ""serverip"") VALUES ('rotation-other', '127.0.0.3') RETURNING ""serverid""");
            await _server.Ok(HttpMethod.Put, "log-rotation", new JObject
            {
                ["LogRotationId"] = id, ["OwnerId"] = 1, ["ServerId"] = other, ["Active"] = true, ["MaxLogAge"] = 7, ["MaxLogSizeMb"] = 10, ["AutomaticChecked"] = false,
                ["ConditionType"] = "Age", ["ActionType"] = "Delete", ["FileCountLimit"] = 9
            });
            Assert.Equal(other + " 7", HostingServer.Scalar<string>(@"SELECT ""serverid"" || ' ' || ""maxlogage"" FROM ""logrotation"" WHERE ""logrotationid"" = " + id));
            Assert.Equal("Age Delete 9", HostingServer.Scalar<string>(@"SELECT ""conditiontype"" || ' ' || ""actiontype"" || ' ' || ""filecountlimit"" FROM ""logrotation"" WHERE ""logrotationid"" = " + id));
            Assert.Equal("10", HostingServer.Scalar<string>(@"SELECT ""value"" FROM ""hcconfigurations"" WHERE ""sectionname"" = 'CustomPlan:" + other + @"' AND ""systemname"" = 'MaxLogSizeMb'"));
            Assert.Equal("", HostingServer.Scalar<string>(@"SELECT ""value"" FROM ""hcconfigurations"" WHERE ""systemname"" = 'DailyLogRotation'"));

            var deleted = await _server.Ok(HttpMethod.Delete, "log-rotation");
            Assert.Equal("Success", (string)deleted["Status"]);
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""isdeleted"" FROM ""logrotation"" WHERE ""logrotationid"" = " + id));
        }

        [Fact]
        public async Task Settings_that_are_not_there_are_not_changed_and_the_refusal_names_them()
        {
            var (status, answer) = await _server.Send(HttpMethod.Put, "log-rotation", new JObject { ["LogRotationId"] = 4242, ["ServerId"] = _server.ServerId, ["MaxLogAge"] = 3 });
            Assert.Equal(HttpStatusCode.PreconditionFailed, status);
            Assert.Contains("The log rotation settings were not found.", answer.ToString());

            (status, answer) = await _server.Send(HttpMethod.Delete, "log-rotation");
            Assert.Equal(HttpStatusCode.PreconditionFailed, status);
            Assert.Contains("The log rotation settings were not found.", answer.ToString());
        }
    }
}
