using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.SkypeAgent;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// An organization's Skype response groups, through the in-memory server to PostgreSQL and the Skype for
    /// Business agent stand-in on the group's server.
    /// </summary>
    public class SkypeResponseGroupsTests : IDisposable
    {
        private readonly SkypeAgentStandIn _agent = new SkypeAgentStandIn();
        private readonly HostingServer _server;

        public SkypeResponseGroupsTests()
        {
            _server = new HostingServer((typeof(ISkypeService), _agent, ServicePathConstants.SkypeEndpointService));
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypegroupserver""; DELETE FROM ""skypegroup""");
            _server.Dispose();
        }

        private static JObject Group(string name)
        {
            return new JObject
            {
                ["ResponseGroupName"] = name,
                ["OrganizationId"] = 7,
                ["Description"] = "Help desk",
                ["EwsUrl"] = "https://mail.fabrikam.example/EWS/Exchange.asmx",
                ["AgentAlertTime"] = 30, ["RoutingMethod"] = "RoundRobin", ["ParticipationPolicy"] = "Formal",
                ["SkypeServersList"] = new JArray { new JObject { ["Ip"] = "127.0.0.1", ["ServerName"] = "sfb1", ["Username"] = "administrator", ["Password"] = "Secret-1", ["OrganizationId"] = 7 } }
            };
        }

        [Fact]
        public async Task A_response_group_is_added_on_its_server_listed_read_and_deleted()
        {
            var added = await _server.Ok(HttpMethod.Post, "skype/response-groups", Group("helpdesk"));
            int groupId = (int)added["SkypeGroupId"];
            Assert.True(groupId > 0);
            Assert.True(_agent.HasResponseGroup("helpdesk"));
            Assert.Equal("sfb1", HostingServer.Scalar<string>(@"SELECT ""servername"" FROM ""skypegroupserver"" WHERE ""responsegroupid"" = " + groupId));

            var list = await _server.Ok(HttpMethod.Get, "skype/response-groups?OrganizationId=7");
            Assert.Equal("helpdesk", (string)list["SkypeGroups"].Single()["ResponseGroupName"]);
            var details = await _server.Ok(HttpMethod.Get, "skype/response-groups/" + groupId + "/properties");
            Assert.Equal("https://mail.fabrikam.example/EWS/Exchange.asmx", (string)details["EwsUrl"]);
            Assert.Equal(new[] { "30", "RoundRobin", "Formal" }, new[] { (string)details["AgentAlertTime"], (string)details["RoutingMethod"], (string)details["ParticipationPolicy"] });

            await _server.Ok(HttpMethod.Delete, "skype/response-groups/" + groupId);
            Assert.False(_agent.HasResponseGroup("helpdesk"));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/response-groups/" + groupId)).Status);
        }

        [Fact]
        public async Task A_response_group_without_a_name_or_a_server_is_refused_and_a_taken_name_adds_no_second_group()
        {
            var nameless = Group("x");
            nameless.Remove("ResponseGroupName");
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "skype/response-groups", nameless)).Status);
            var serverless = Group("helpdesk");
            serverless["SkypeServersList"] = new JArray();
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Post, "skype/response-groups", serverless)).Status);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypegroup"""));

            await _server.Ok(HttpMethod.Post, "skype/response-groups", Group("helpdesk"));
            await _server.Ok(HttpMethod.Post, "skype/response-groups", Group("HELPDESK"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypegroup"""));

            // a name the Skype server holds already (another organization's group) is refused with the server's reason
            _agent.AddResponseGroup(new BRARENEX.Common.Provisioning.Dtos.Skype.SkypeResponseGroupPDto { Name = "sales" });
            var (status, answer) = await _server.Send(HttpMethod.Post, "skype/response-groups", Group("sales"));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("exists already", (string)answer["Message"]);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypegroup"""));
        }

        [Fact]
        public async Task The_skype_role_answers_its_servers_address_the_groups_are_added_on()
        {
            int roleId = _server.AddRole(9, new BRARENEX.Workflow.Apis.Models.ServerRoles.SkypeServerRole { HostName = "sfb1" });
            Assert.Equal("127.0.0.1", (string)(await _server.Ok(HttpMethod.Get, "servers/" + roleId + "/skyperole"))["ServerIp"]);
        }
    }
}
