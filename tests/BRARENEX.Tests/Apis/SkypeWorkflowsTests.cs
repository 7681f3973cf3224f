using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Skype workflows' routes, through the in-memory server, to PostgreSQL.
    /// </summary>
    public class SkypeWorkflowsTests : IDisposable
    {
        private readonly HostingServer _server = new HostingServer();
        private readonly int _organizationId;
        private readonly int _annId;

        public SkypeWorkflowsTests()
        {
            _organizationId = HostingServer.Scalar<int>(@"INSERT INTO ""organization"" (""systemname"", ""name"", ""ownerid"") VALUES ('contoso', 'Contoso', 1) RETURNING ""organizationid""");
            _annId = User("ann");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""skyperesponsemodule""; DELETE FROM ""skypeworkflow""; DELETE FROM ""skypeuser""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private int User(string name)
        {
            return HostingServer.Scalar<int>(@"INSERT INTO ""skypeuser"" (""sipaddress"", ""userprincipalname"", ""organizationid"") VALUES ('" + name + "@contoso.example', '" + name + "@contoso.example', " + _organizationId + @") RETURNING ""skypeuserid""");
        }

        private async Task<int> AddWorkflow(string name)
        {
            var added = await _server.Ok(HttpMethod.Post, "skype/workflows", new JObject { ["WorkflowName"] = name, ["OrganizationId"] = _organizationId, ["OwnerId"] = _annId, ["SIPAddress"] = "sales@contoso.example", ["LanguageName"] = "en-US", ["Description"] = "Sales line", ["Type"] = "Ivr" });
            return (int)added["WorkflowId"];
        }

        [Fact]
        public async Task A_workflow_is_added_listed_changed_and_deleted_by_its_owner()
        {
            int id = await AddWorkflow("Sales");
            Assert.Equal("Ivr", HostingServer.Scalar<string>(@"SELECT t.""value"" FROM ""skypeworkflow"" w JOIN ""skypeworkflowtype"" t ON t.""id"" = w.""skypeworkflowtypeid"" WHERE w.""id"" = " + id));
            Assert.Equal(3L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skyperesponsemodule"" WHERE ""skypeworkflowid"" = " + id));

            var list = await _server.Ok(HttpMethod.Get, "skype/workflows?IsLite=false&PageSize=10&UserPrincipalName=ann@contoso.example&TenantName=contoso&Keyword=Sal");
            Assert.Equal("Sales", (string)((JArray)list).Single()["WorkflowName"]);

            var owner = new JObject { ["UserPrincipalName"] = "ann@contoso.example", ["TenantName"] = "contoso", ["Anonymous"] = true, ["IsFederationEmbedded"] = true, ["WelcomeTitle"] = "Welcome to sales" };
            Assert.Equal("OK", (string)(await _server.Ok(HttpMethod.Put, "skype/workflows/" + id + "/settings", owner))["StatusCode"]);
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""anonymous"" AND ""isfederationembedded"" FROM ""skypeworkflow"" WHERE ""id"" = " + id));
            Assert.Equal("Welcome to sales", HostingServer.Scalar<string>(@"SELECT ""name"" FROM ""skyperesponsemodule"" WHERE ""class"" IS NULL AND ""skypeworkflowid"" = " + id));

            await _server.Ok(HttpMethod.Delete, "skype/workflows/" + id + "?UserPrincipalName=ann@contoso.example&TenantId=contoso");
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""deleted"" FROM ""skypeworkflow"" WHERE ""id"" = " + id));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/workflows?IsLite=false&PageSize=10&UserPrincipalName=ann@contoso.example&TenantName=contoso")).Status);
        }

        [Fact]
        public async Task Another_user_can_neither_change_nor_delete_a_workflow_and_an_unknown_one_is_not_found()
        {
            int id = await AddWorkflow("Support");
            User("bob");
            var bob = new JObject { ["UserPrincipalName"] = "bob@contoso.example", ["TenantName"] = "contoso", ["IsActive"] = true };
            Assert.Equal(HttpStatusCode.Unauthorized, (await _server.Send(HttpMethod.Put, "skype/workflows/" + id + "/activation", bob)).Status);
            Assert.Equal(HttpStatusCode.Unauthorized, (await _server.Send(HttpMethod.Delete, "skype/workflows/" + id + "?UserPrincipalName=bob@contoso.example&TenantId=contoso")).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/workflows/" + (id + 1000))).Status);
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""isactive"" OR ""deleted"" FROM ""skypeworkflow"" WHERE ""id"" = " + id));
        }

        [Fact]
        public async Task A_workflow_of_an_unknown_owner_is_not_kept_and_one_without_a_name_is_refused()
        {
            var unknown = await _server.Send(HttpMethod.Post, "skype/workflows", new JObject { ["WorkflowName"] = "Ghost", ["OrganizationId"] = _organizationId, ["OwnerId"] = _annId + 1000, ["SIPAddress"] = "g@contoso.example", ["LanguageName"] = "en-US", ["Description"] = "d" });
            Assert.Equal(HttpStatusCode.NotFound, unknown.Status);
            var nameless = await _server.Send(HttpMethod.Post, "skype/workflows", new JObject { ["WorkflowName"] = "", ["OrganizationId"] = _organizationId, ["OwnerId"] = _annId, ["SIPAddress"] = "n@contoso.example", ["LanguageName"] = "en-US", ["Description"] = "d" });
            Assert.Equal(HttpStatusCode.BadRequest, nameless.Status);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypeworkflow"""));
        }

        [Fact]
        public async Task A_workflow_id_below_one_matches_no_route()
        {
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/workflows/0")).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Delete, "skype/workflows/-3")).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "skype/workflows/0/settings")).Status);
        }
    }
}
