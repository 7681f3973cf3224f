using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.LoggingService;
using BRARENEX.Stubs.LoggingAgent;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The debug-logs routes through the in-memory server to PostgreSQL, and the service log read
    /// through the logging agent stand-in of the workflow services' server (WorkflowServicesHost).
    /// </summary>
    public class DebugLogsTests : IDisposable
    {
        // the log chosen, in the folder the logging agent runs in
        private const string ServiceLog = "services.log";
        private readonly HostingServer _server = new HostingServer();
        private readonly ServiceHost _agent;

        public DebugLogsTests()
        {
            _agent = new ServiceHost(new LoggingAgentStandIn(), new Uri("http://127.0.0.1:18590" + ServicePathConstants.LoggingEndpointService));
            _agent.AddServiceEndpoint(typeof(ILoggingService), BindingHelper.GetBinding(), string.Empty);
            _agent.Open();
        }

        public void Dispose()
        {
            _agent.Close();
            HostingServer.Sql(@"DELETE FROM ""loggingnode""; UPDATE ""loggingvalue"" SET ""valueasbool"" = false, ""valueasstring"" = ''");
            File.Delete(ServiceLog);
            _server.Dispose();
        }

        [Fact]
        public async Task A_servers_logging_node_is_made_on_first_read_its_sink_turned_on_and_the_service_log_read_and_emptied()
        {
            // the first read makes the node, linked to the five logging settings, and has no values yet
            var first = await _server.Ok(HttpMethod.Get, "debug-logs/127.0.0.1");
            Assert.Equal(JTokenType.Null, first.Type);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""loggingnode"" WHERE ""serverid"" = " + _server.ServerId));

            await _server.Ok(HttpMethod.Put, "debug-logs", new JObject { ["ServerId"] = _server.ServerId, ["RabbitMq"] = true, ["RabbitMqExchange"] = "panel-logs", ["ElasticSearchUri"] = "http://127.0.0.1:9200" });
            var values = await _server.Ok(HttpMethod.Get, "debug-logs/127.0.0.1");
            Assert.True((bool)values["RabbitMq"]);
            Assert.False((bool)values["RabbitMqPossible"]);
            Assert.Equal("panel-logs", (string)values["RabbitMqExchange"]);
            Assert.False((bool)values["ElasticSearch"]);
            Assert.Equal("http://127.0.0.1:9200", (string)values["ElasticSearchUri"]);
            Assert.Equal("test-hosting", (string)values["MachineName"]);

            File.WriteAllText(ServiceLog, "2026-12-14 04:40:00 INFO started\n");
            var read = await _server.Ok(HttpMethod.Get, "debug-logs/services.log/logfile/127.0.0.1");
            Assert.Equal(ServiceLog, (string)read["LogFilePath"]);
            Assert.Equal("2026-12-14 04:40:00 INFO started\n", (string)read["LogFileContent"]);

            await _server.Ok(HttpMethod.Delete, "debug-logs/services.log/logfile/127.0.0.1");
            Assert.Equal("", File.ReadAllText(ServiceLog));
            // a log that is not there is not emptied
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Delete, "debug-logs/none.log/logfile/127.0.0.1")).Status);
        }

        [Fact]
        public async Task An_unknown_server_has_no_values_and_its_settings_are_not_changed()
        {
            var none = await _server.Ok(HttpMethod.Get, "debug-logs/192.0.2.99");
            Assert.Equal(JTokenType.Null, none.Type);

            await _server.Ok(HttpMethod.Put, "debug-logs", new JObject { ["ServerId"] = _server.ServerId + 1000, ["RabbitMq"] = true });
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""loggingnode"""));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""loggingvalue"" WHERE ""valueasbool"""));
        }
    }
}
