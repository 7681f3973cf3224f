using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.ExchangeAgent;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Resource mailboxes (rooms, equipment) of an organization through the exchange/resource-mailboxes
    /// routes, PostgreSQL and the Exchange agent stand-in; the plan's quota and the delegate caps they rest on
    /// (through ExchangeResourceMailboxTransaction).
    /// </summary>
    public class ExchangeResourceMailboxTests : IDisposable
    {
        private readonly ExchangeAgentStandIn _exchange = new ExchangeAgentStandIn();
        private readonly HostingServer _server;
        private readonly ExchangeResourceMailboxTransaction _transaction = new ExchangeResourceMailboxTransaction();
        private readonly int _roleId;

        public ExchangeResourceMailboxTests()
        {
            _server = new HostingServer((typeof(IExchangeServerService), _exchange, ServicePathConstants.ExchangeServerEndpointService));
            _roleId = _server.AddRole(8, new ExchangeServerRole { HostName = "ex1.corp.example", DomainController = "dc1.corp.example", RootOu = "OU=Hosting,DC=corp,DC=example", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""cresourceresource""; DELETE FROM ""resourceresource""; DELETE FROM ""activedirectoryobject""; DELETE FROM ""cexchangemailboxusermailboxsetting""; DELETE FROM ""resourceplan""; DELETE FROM ""cexchangedbmailbox""; DELETE FROM ""cexchangemailbox"";
                DELETE FROM ""qrresource""; DELETE FROM ""csubscription""; DELETE FROM ""subscriptionplanpricing""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        /// <summary>
        /// An organization on the Exchange role and a subscription whose plan allows the quota of resource mailboxes.
        /// </summary>
        private async Task<(int OrganizationId, int SubscriptionId)> Subscription(int quota)
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "organizations/exchange", new JObject { ["SystemName"] = "fabrikam", ["ServerRoleId"] = _roleId, ["DefaultDomain"] = "fabrikam.example" }))["OrganizationId"];
            int planId = HostingServer.Scalar<int>(@"INSERT INTO ""subscriptionplanpricing"" (""uniqueidentifier"", ""title"", ""resourceplantype"", ""cost"", ""tpresourcemailboxquota"")
                VALUES ('rooms', 'Rooms', 1, 30, " + quota + @") RETURNING ""subscriptionplanpricingid""");
            int subscriptionId = HostingServer.Scalar<int>(@"INSERT INTO ""csubscription"" (""subscriptionname"", ""billingplanid"") VALUES ('Fabrikam', " + planId + @") RETURNING ""subscriptionid""");
            return (organizationId, subscriptionId);
        }

        private ExchangeResourceMailboxDto Add(int organizationId, int subscriptionId, string name, string type = "RoomMailbox")
        {
            return _transaction.AddExchangeResourceMailbox(new ExchangeResourceMailboxDto
            {
                OrganizationId = organizationId, SubscriptionId = subscriptionId, DisplayName = name, MailboxType = type, MailDomainName = "fabrikam.example", Password = "Secret-1"
            });
        }

        [Fact]
        public async Task A_room_is_made_through_its_routes_listed_shown_disabled_and_deleted()
        {
            var (organizationId, subscriptionId) = await Subscription(2);
            var room = new JObject { ["OrganizationId"] = organizationId, ["SubscriptionId"] = subscriptionId, ["DisplayName"] = "Board Room", ["MailboxType"] = "RoomMailbox", ["MailDomainName"] = "fabrikam.example", ["Password"] = "Secret-1" };
            var made = await _server.Ok(HttpMethod.Post, "exchange/resource-mailboxes", room);
            int mailboxId = (int)made["MailboxId"];
            Assert.Equal("Board Room", _exchange.RecipientOf("BoardRoom@fabrikam.example").General.DisplayName);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""resourceplan"" WHERE ""resourceid"" = " + (int)made["ResourceId"]));

            var listed = await _server.Ok(HttpMethod.Get, "exchange/resource-mailboxes?OrganizationId=" + organizationId);
            Assert.Equal("BoardRoom@fabrikam.example", (string)listed["Items"].Single()["EmailAddress"]);
            var shown = await _server.Ok(HttpMethod.Get, "exchange/resource-mailboxes/" + mailboxId);
            Assert.Equal("Board Room", (string)shown["DisplayName"]);
            Assert.False((bool)shown["IsDisabled"]);

            Assert.True((bool)await _server.Ok(HttpMethod.Put, "exchange/resource-mailboxes/" + mailboxId + "/enable-disable", new JObject { ["IsDisabled"] = true }));
            Assert.True(_exchange.RecipientOf("BoardRoom@fabrikam.example").IsDisabled);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""userstatus"" FROM ""cexchangedbmailbox"" WHERE ""mapexchangemailboxid"" = " + mailboxId));
            await _server.Ok(HttpMethod.Delete, "exchange/resource-mailboxes/" + mailboxId);
            Assert.Null(_exchange.RecipientOf("BoardRoom@fabrikam.example"));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "exchange/resource-mailboxes/" + mailboxId)).Status);

            room["DisplayName"] = "";
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "exchange/resource-mailboxes", room)).Status);
        }

        [Fact]
        public async Task A_resource_mailbox_beyond_the_plans_quota_is_refused_and_not_made()
        {
            var (organizationId, subscriptionId) = await Subscription(1);
            Add(organizationId, subscriptionId, "Projector", "EquipmentMailbox");

            var refused = Assert.Throws<InvalidOperationException>(() => Add(organizationId, subscriptionId, "Van", "EquipmentMailbox"));
            Assert.Contains("already has the 1 resource mailboxes", refused.Message);
            Assert.Null(_exchange.RecipientOf("Van@fabrikam.example"));
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""cexchangedbmailbox"""));
            // one sent with no subscription (0, as the form sends) is refused with the reason
            Assert.Contains("has no plan", Assert.Throws<InvalidOperationException>(() => Add(organizationId, 0, "Lobby")).Message);
        }

        [Fact]
        public async Task A_rooms_book_in_policy_user_is_removed_by_the_id_listed_and_its_saved_policy_is_shown()
        {
            var (organizationId, subscriptionId) = await Subscription(2);
            var room = Add(organizationId, subscriptionId, "Board Room");
            var projector = Add(organizationId, subscriptionId, "Projector", "EquipmentMailbox");
            var route = "exchange/resource-mailboxes/" + room.MailboxId;
            await _server.Ok(HttpMethod.Put, route + "/book-in-policy-users", new JObject { ["RecipientResourceIdList"] = new JArray(projector.ResourceId) });
            var listed = (await _server.Ok(HttpMethod.Get, route + "/book-in-policy-users"))["Users"].Single();
            await _server.Ok(HttpMethod.Delete, route + "/book-in-policy-users", new JObject { ["RecipientResourceIdList"] = new JArray(listed["ResourceId"]) });
            Assert.Empty((await _server.Ok(HttpMethod.Get, route + "/book-in-policy-users"))["Users"]);

            foreach (var days in new[] { "90", "120" })
                await _server.Ok(HttpMethod.Put, route + "/resource-mailbox-policy-settings", new JObject { ["MailboxProperties"] = new JObject { ["MailboxId"] = room.MailboxId, ["DisplayName"] = "Board Room", ["MailboxType"] = "RoomMailbox", ["MailDomainName"] = "fabrikam.example", ["BookingWindowInDays"] = days, ["AllowConflicts"] = "True" } });
            var saved = (await _server.Ok(HttpMethod.Get, route + "/resource-mailbox-policy-settings"))["MailboxProperties"];
            Assert.Equal("120", (string)saved["BookingWindowInDays"]);
            Assert.Equal("True", (string)saved["AllowConflicts"]);
            Assert.Equal("Board Room", (string)(await _server.Ok(HttpMethod.Get, route))["DisplayName"]);
        }

        [Fact]
        public async Task A_room_joins_a_list_by_its_id_is_listed_in_it_and_a_list_of_no_such_id_is_refused()
        {
            var (organizationId, subscriptionId) = await Subscription(1);
            var route = "exchange/resource-mailboxes/" + Add(organizationId, subscriptionId, "Board Room").MailboxId + "/memberships";
            await _server.Ok(HttpMethod.Post, "exchange/distribution-lists", new JObject { ["OrganizationId"] = organizationId, ["DisplayName"] = "Sales", ["EmailAddress"] = "sales@fabrikam.example" });
            int sales = HostingServer.Scalar<int>(@"SELECT ""activedirectoryobjectid"" FROM ""activedirectoryobject"" WHERE ""email"" = 'sales@fabrikam.example'");

            await _server.Ok(HttpMethod.Put, route, new JObject { ["RecipientResourceIdList"] = new JArray(sales) });
            Assert.Equal(sales, (int)(await _server.Ok(HttpMethod.Get, route))["Items"].Single()["RecipientId"]);
            var (status, answer) = await _server.Send(HttpMethod.Put, route, new JObject { ["RecipientResourceIdList"] = new JArray(sales + 1) });
            Assert.NotEqual(HttpStatusCode.OK, status);
            Assert.Contains("distribution list was not found", answer.ToString());
        }

        [Theory]
        [InlineData("FullAccess", 6, "1 Extra FullAccess Delegates")]
        [InlineData("SendAs", 6, null)]
        public async Task Delegates_of_a_room_are_capped_per_permission(string permission, int users, string refusal)
        {
            var (organizationId, subscriptionId) = await Subscription(2);
            var room = Add(organizationId, subscriptionId, "Board Room");
            var userIds = Enumerable.Range(1, users).Select(i => HostingServer.Scalar<int>(@"INSERT INTO ""cexchangemailbox"" (""resourceid"", ""usrprincipalname"")
                VALUES (" + (1000 + i) + ", 'user" + i + @"@fabrikam.example') RETURNING ""resourceid""")).ToList();

            var answer = _transaction.AddDelegatesForResourceMailbox(new ExchangeRecipientListDto { MapExchangeMailboxId = room.MailboxId, type = permission, RecipientResourceIdList = userIds, RecipientEmailList = userIds.Select(i => "u" + i).ToList() });

            Assert.Equal(refusal == null, answer.IsSuccess);
            Assert.Equal(refusal == null ? users : 0, _transaction.GetDelegatesForResourceMailbox(room.MailboxId)?.Users.Count ?? 0);
            if (refusal != null)
                Assert.StartsWith(refusal, answer.Message);
        }
    }
}
