using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The hybrid migration of an Office 365 organization through the office365/migration-endpoint and
    /// office365/migration-batch routes to PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class ExchangeHybridMigrationTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public ExchangeHybridMigrationTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangemigrationendpoint""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private async Task<int> AddTenant()
        {
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            return (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", tenant))["OrganizationId"];
        }

        [Fact]
        public async Task A_batch_is_made_from_an_endpoint_started_completed_its_user_removed_and_deleted()
        {
            int tenantId = await AddTenant();
            var endpoint = new JObject
            {
                ["MigrationEndpointName"] = "onprem", ["RemoteServer"] = "mail.contoso.example", ["O365OrganizationId"] = tenantId, ["ExchangeOrganizationId"] = 7,
                ["ExchangeServerRoleId"] = 1, ["MaxConcurrentMigrations"] = 20, ["MaxConcurrentIncrementalSyncs"] = 10, ["UserMailbox"] = "admin@contoso.example"
            };
            await _server.Ok(HttpMethod.Post, "office365/migration-endpoint", endpoint);
            Assert.Equal("onprem", HostingServer.Scalar<string>(@"SELECT migrationendpointname FROM ""exchangemigrationendpoint"""));
            Assert.Equal("onprem", (string)(await _server.Ok(HttpMethod.Get, "office365/migration-endpoint"))["EndpointList"].Single()["MigrationEndpointName"]);

            var batch = new JObject { ["Name"] = "wave1", ["O365OrganizationId"] = tenantId, ["EndpointName"] = "onprem", ["UsersToMigrate"] = new JArray("ann@contoso.example", "bob@contoso.example") };
            await _server.Ok(HttpMethod.Post, "office365/migration-batch", batch);
            var ops = new JObject { ["Name"] = "wave1", ["O365OrganizationId"] = tenantId, ["OrganizationId"] = 7 };
            await _server.Ok(HttpMethod.Put, "office365/migration-batch/start", ops);
            var listed = (await _server.Ok(HttpMethod.Get, "office365/migration-batch?Name=onprem&O365OrganizationId=" + tenantId))["MigrationBatches"].Single();
            Assert.Equal("Synced", (string)listed["Status"]);
            Assert.Equal(2, (int)listed["SyncedCount"]);

            await _server.Ok(HttpMethod.Put, "office365/migration-batch/complete", ops);
            var users = (await _server.Ok(HttpMethod.Get, "office365/migration-batch/users?Name=wave1&O365OrganizationId=" + tenantId))["MigrationUsers"];
            Assert.Equal(new[] { "Completed", "Completed" }, users.Select(u => (string)u["Status"]));
            await _server.Ok(HttpMethod.Delete, "office365/migration-batch/users/bob@contoso.example", new JObject { ["O365OrganizationId"] = tenantId });
            Assert.Equal(1, _office365.GetMigrationBatchDetail(new BRARENEX.Common.Provisioning.Dtos.Office365.ExchangeSettingsPDto { CustomerId = _office365.Tenants.Keys.Single() }, "wave1").TotalCount);

            await _server.Ok(HttpMethod.Delete, "office365/migration-batch/wave1", ops);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "office365/migration-batch?Name=onprem&O365OrganizationId=" + tenantId))["MigrationBatches"]);
        }

        [Fact]
        public async Task A_batch_of_an_unknown_endpoint_a_nameless_one_and_completing_one_not_synced_are_refused()
        {
            int tenantId = await AddTenant();
            var batch = new JObject { ["Name"] = "wave1", ["O365OrganizationId"] = tenantId, ["EndpointName"] = "nowhere" };
            var refused = await _server.Send(HttpMethod.Post, "office365/migration-batch", batch);
            Assert.Equal(HttpStatusCode.BadRequest, refused.Status);
            Assert.Contains("no migration endpoint nowhere", (string)refused.Body["ErrorCode"]);

            batch.Remove("Name");
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "office365/migration-batch", batch)).Status);

            await _server.Ok(HttpMethod.Post, "office365/migration-endpoint", new JObject { ["MigrationEndpointName"] = "onprem", ["O365OrganizationId"] = tenantId, ["ExchangeOrganizationId"] = 7, ["ExchangeServerRoleId"] = 1, ["MaxConcurrentMigrations"] = 1, ["MaxConcurrentIncrementalSyncs"] = 1 });
            await _server.Ok(HttpMethod.Post, "office365/migration-batch", new JObject { ["Name"] = "wave2", ["O365OrganizationId"] = tenantId, ["EndpointName"] = "onprem" });
            var notSynced = await _server.Send(HttpMethod.Put, "office365/migration-batch/complete", new JObject { ["Name"] = "wave2", ["O365OrganizationId"] = tenantId });
            Assert.Equal(HttpStatusCode.BadRequest, notSynced.Status);
            Assert.Contains("not synced", (string)notSynced.Body["ErrorCode"]);
        }
    }
}
