using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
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
    /// The Exchange Online room and equipment mailboxes of an Office 365 organization through the
    /// office365/resource-mailboxes routes to PostgreSQL and the Office 365 agent stand-in.
    /// </summary>
    public class Office365ResourceMailboxesTests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _organizationId;

        public Office365ResourceMailboxesTests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            var roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
            var tenant = new JObject
            {
                ["SystemName"] = "contoso", ["ServerRoleId"] = roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = "contoso", ["DefaultDomain"] = "contoso.example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@contoso.example", ["PhoneNumber"] = "555-0100"
            };
            _organizationId = (int)_server.Ok(HttpMethod.Post, "office365/organizations", tenant).Result["OrganizationId"];
            HostingServer.Sql(@"INSERT INTO ""exchangemaildomain"" (""maildomain"", ""organizationid"", ""ownerid"", ""iso365maildomain"") VALUES ('contoso.example', " + _organizationId + ", 1, true)");
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""adusermailboxrole""; DELETE FROM ""exchangemailboxdetail""; DELETE FROM ""exchangemailbox""; DELETE FROM ""exchangemaildomain""; DELETE FROM ""o365subscription""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private JObject Room(string name) => new JObject
        {
            ["OrganizationId"] = _organizationId, ["MailboxType"] = "Room", ["DisplayName"] = "Board room", ["SystemName"] = name, ["MailDomainName"] = "contoso.example", ["Country"] = 1
        };

        /// <summary>
        /// The background task has finished the mailbox's row.
        /// </summary>
        private static void AwaitProvisioned(int mailboxId)
        {
            for (int i = 0; i < 100 && !HostingServer.Scalar<bool>(@"SELECT isoperationcompleted FROM ""exchangemailbox"" WHERE exchangemailboxid = " + mailboxId); i++)
                Thread.Sleep(100);
        }

        [Fact]
        public async Task A_room_is_added_to_the_tenant_listed_shown_renamed_and_removed()
        {
            var added = await _server.Send(HttpMethod.Post, "office365/resource-mailboxes", Room("board"));
            Assert.Equal(HttpStatusCode.Created, added.Status);
            int mailboxId = (int)added.Body["MailboxId"];
            AwaitProvisioned(mailboxId);
            Assert.True(HostingServer.Scalar<bool>(@"SELECT issuccessful FROM ""exchangemailbox"""));
            Assert.Equal("Room", _office365.MailboxesOf(_office365.Tenants.Keys.Single())["board@contoso.example"].Settings.ResourceType);

            var listed = await _server.Ok(HttpMethod.Get, "office365/resource-mailboxes?OrganizationId=" + _organizationId);
            Assert.Equal(mailboxId, (int)listed["Mailboxes"].Single()["MailboxId"]);
            var shown = await _server.Ok(HttpMethod.Get, "office365/resource-mailboxes/" + mailboxId);
            Assert.Equal("board@contoso.example", (string)shown["PrimarySMTPAddress"]);
            Assert.Equal("contoso.example", (string)shown["MailDomainName"]);

            var path = "office365/resource-mailboxes/" + mailboxId + "/general-properties";
            await _server.Ok(HttpMethod.Put, path, new JObject { ["GeneralProfile"] = new JObject { ["DisplayName"] = "Big board room", ["City"] = "Springfield", ["State"] = "IL" } });
            Assert.Equal("Springfield", (string)(await _server.Ok(HttpMethod.Get, path))["GeneralProfile"]["City"]);
            Assert.Equal("Big board room", HostingServer.Scalar<string>(@"SELECT displayname FROM ""exchangemailbox"""));

            await _server.Ok(HttpMethod.Delete, "office365/resource-mailboxes/" + mailboxId);
            Assert.Empty(_office365.MailboxesOf(_office365.Tenants.Keys.Single()));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemailbox"""));
        }

        [Fact]
        public async Task The_role_given_with_a_rooms_advanced_properties_is_kept()
        {
            int mailboxId = (int)(await _server.Ok(HttpMethod.Post, "office365/resource-mailboxes", Room("board")))["MailboxId"];
            AwaitProvisioned(mailboxId);

            await _server.Ok(HttpMethod.Put, "office365/resource-mailboxes/" + mailboxId + "/advanced-properties", new JObject { ["IsHiddenFromGAL"] = true, ["LoginRoleId"] = 3 });

            Assert.Equal(3, HostingServer.Scalar<int>(@"SELECT ""roleid"" FROM ""adusermailboxrole"" WHERE ""exchangemailboxid"" = " + mailboxId));
        }

        [Fact]
        public void A_room_is_listed_in_its_organization_while_the_tenant_still_makes_it()
        {
            int mailboxId;
            // the agent stand-in answers under this lock, so the tenant is still making the room while it is held
            lock (_office365.Tenants)
            {
                mailboxId = (int)_server.Ok(HttpMethod.Post, "office365/resource-mailboxes", Room("board")).Result["MailboxId"];
                var listed = _server.Ok(HttpMethod.Get, "office365/resource-mailboxes?OrganizationId=" + _organizationId).Result;
                Assert.Equal(mailboxId, (int)listed["Mailboxes"].Single()["MailboxId"]);
            }
            AwaitProvisioned(mailboxId);
        }

        [Theory]
        [InlineData("MailDomainName", "fabrikam.example", HttpStatusCode.NotFound)]
        [InlineData("SystemName", "", HttpStatusCode.BadRequest)]
        [InlineData("Country", "99", HttpStatusCode.BadRequest)]
        [InlineData("OrganizationId", "999999", HttpStatusCode.NotFound)]
        public async Task A_room_of_an_unknown_domain_country_or_organization_or_without_a_name_is_refused(string field, string value, HttpStatusCode expected)
        {
            var room = Room("board");
            room[field] = value;
            Assert.Equal(expected, (await _server.Send(HttpMethod.Post, "office365/resource-mailboxes", room)).Status);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemailbox"""));
        }

        [Fact]
        public async Task A_second_mailbox_of_an_address_is_refused_and_an_unknown_mailbox_not_found()
        {
            int mailboxId = (int)(await _server.Ok(HttpMethod.Post, "office365/resource-mailboxes", Room("board")))["MailboxId"];
            AwaitProvisioned(mailboxId);
            Assert.Equal(HttpStatusCode.Conflict, (await _server.Send(HttpMethod.Post, "office365/resource-mailboxes", Room("board"))).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "office365/resource-mailboxes/999999")).Status);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Delete, "office365/resource-mailboxes/999999")).Status);
        }
    }
}
