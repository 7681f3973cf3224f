using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Stubs.SkypeAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The line URIs of a Skype for Business server role through the skype-server routes, to PostgreSQL and the
    /// pool of the Skype for Business agent stand-in on the role's server.
    /// </summary>
    public class SkypeLineUrisTests : IDisposable
    {
        private readonly SkypeAgentStandIn _agent = new SkypeAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public SkypeLineUrisTests()
        {
            _server = new HostingServer((typeof(ISkypeService), _agent, ServicePathConstants.SkypeEndpointService));
            _roleId = _server.AddRole(9, new SkypeServerRole { HostName = "sfb1.corp.example", ServerPool = "pool1.corp.example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skypelineuri""; DELETE FROM ""skypequota""");
            _server.Dispose();
        }

        private Task<(HttpStatusCode Status, JToken Body)> Add(string lineUri)
        {
            return _server.Send(HttpMethod.Post, "skype-server/line-uris", new JObject { ["LineURI"] = lineUri, ["ServerRoleId"] = _roleId });
        }

        private bool Held(string lineUri)
        {
            return _agent.GetLineUri(new SkypeLineUriPDto { LineUri = lineUri }) != null;
        }

        [Fact]
        public async Task A_line_uri_is_added_listed_assigned_and_deleted()
        {
            var added = await Add("tel:+15550100");
            Assert.Equal(HttpStatusCode.OK, added.Status);
            var id = (int)added.Body["Id"];
            Assert.True(id > 0);
            Assert.True(Held("tel:+15550100"));

            var list = await _server.Ok(HttpMethod.Get, "skype-server/line-uris");
            Assert.Equal("tel:+15550100", (string)Assert.Single(list)["LineURI"]);
            Assert.Equal(_roleId, (int)list[0]["ServerRoleId"]);

            var assigned = await _server.Ok(HttpMethod.Post, "skype-server/line-uris/7/assign", new JObject { ["UserId"] = 7, ["LineUris"] = new JArray(new JObject { ["LineURIId"] = id }) });
            Assert.Equal(id, (int)assigned["AssignedUris"][0]["LineURIId"]);
            Assert.Equal("7", _agent.GetLineUri(new SkypeLineUriPDto { LineUri = "tel:+15550100" }).AssignedTo);
            // the list shows the user the line URI is assigned to
            Assert.Equal(7, (int)(await _server.Ok(HttpMethod.Get, "skype-server/line-uris"))[0]["AssignedTo"]);

            var deleted = await _server.Ok(HttpMethod.Delete, "skype-server/line-uris/" + id);
            Assert.Equal(1, (int)deleted["StatusId"]);
            Assert.False(Held("tel:+15550100"));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypelineuri"""));
        }

        [Fact]
        public async Task A_line_uri_used_twice_is_refused_and_an_empty_one_is_not_accepted()
        {
            await _server.Ok(HttpMethod.Post, "skype-server/line-uris", new JObject { ["LineURI"] = "tel:+15550100", ["ServerRoleId"] = _roleId });
            Assert.Equal(HttpStatusCode.NotFound, (await Add("tel:+15550100")).Status);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypelineuri"""));

            Assert.Equal(HttpStatusCode.BadRequest, (await Add("")).Status);
        }

        [Fact]
        public async Task A_line_uri_the_server_refuses_is_not_kept()
        {
            _agent.AddLineUri(new SkypeLineUriPDto { LineUri = "tel:+15550102" });
            Assert.Equal(HttpStatusCode.NotFound, (await Add("tel:+15550102")).Status);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypelineuri"""));
        }

        [Fact]
        public async Task A_line_uri_over_the_users_quota_on_the_role_is_refused()
        {
            HostingServer.Sql(@"INSERT INTO ""skypequota"" (""apiuserid"", ""serverroleid"", ""lineuriquota"") VALUES (1, " + _roleId + ", 1)");
            await _server.Ok(HttpMethod.Post, "skype-server/line-uris", new JObject { ["LineURI"] = "tel:+15550100", ["ServerRoleId"] = _roleId });
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""lineuricount"" FROM ""skypequota"" WHERE ""apiuserid"" = 1 AND ""serverroleid"" = " + _roleId));

            Assert.Equal(HttpStatusCode.NotFound, (await Add("tel:+15550101")).Status);
            Assert.False(Held("tel:+15550101"));
        }

        [Fact]
        public async Task A_line_uri_the_server_no_longer_holds_is_deleted_and_its_details_are_not_found()
        {
            var id = (int)(await _server.Ok(HttpMethod.Post, "skype-server/line-uris", new JObject { ["LineURI"] = "tel:+15550100", ["ServerRoleId"] = _roleId }))["Id"];
            var details = await _server.Ok(HttpMethod.Get, "skype-server/line-uris/" + id);
            Assert.Equal("tel:+15550100", (string)details["LineURI"]);

            _agent.DeleteLineUri(new SkypeLineUriPDto { LineUri = "tel:+15550100" });
            var gone = await _server.Ok(HttpMethod.Get, "skype-server/line-uris/" + id);
            Assert.Equal(2, (int)gone["Status"]["StatusId"]);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypelineuri"""));
        }
    }
}
