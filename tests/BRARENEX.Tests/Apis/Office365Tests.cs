using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;
using BRARENEX.Stubs.Office365Agent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The Office 365 routes (office365/…) through the in-memory server to PostgreSQL and the Office 365 agent
    /// stand-in, on a server with an Office 365 role.
    /// </summary>
    public class Office365Tests : IDisposable
    {
        private readonly Office365AgentStandIn _office365 = new Office365AgentStandIn();
        private readonly HostingServer _server;
        private readonly int _roleId;

        public Office365Tests()
        {
            _server = new HostingServer((typeof(IOffice365Service), _office365, ServicePathConstants.Office365EndpointService));
            _roleId = _server.AddRole(11, new Office365ServerRole { CSPUserName = "partner@csp.example", CSPUserPassword = "Secret-1", ApplicationId = "app-1" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""exchangemaildomain""; DELETE FROM ""o365user""; DELETE FROM ""o365subscription""; DELETE FROM ""skypeonlineprivacysettings""; DELETE FROM ""skypeonlinemeetingsetting""; DELETE FROM ""skypeonlinealloweddomain""; DELETE FROM ""organizationskypeonlinepolicydetail""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        private JObject Tenant(string name, string prefix)
        {
            return new JObject
            {
                ["SystemName"] = name, ["ServerRoleId"] = _roleId, ["OwnerId"] = 1, ["Provider"] = "Office365", ["Region"] = "US",
                ["PrimaryDomainPrefix"] = prefix, ["DefaultDomain"] = prefix + ".example", ["AddressLine1"] = "1 Main St", ["City"] = "Springfield",
                ["State"] = "IL", ["ZipCode"] = "62701", ["FirstName"] = "Ada", ["LastName"] = "Lovelace", ["EmailAddress"] = "ada@" + prefix + ".example",
                ["PhoneNumber"] = "555-0100"
            };
        }

        [Fact]
        public async Task The_offers_and_relationship_url_asked_of_no_role_are_the_first_role_with_its_partner_accounts()
        {
            // the first Office 365 role holds no settings (it answered 500); the next one's partner account answers
            HostingServer.Sql(@"UPDATE ""serverroles"" SET ""configurationxml"" = NULL WHERE ""serverroleid"" = " + _roleId);
            _server.AddRole(11, new Office365ServerRole { CSPUserName = "second@csp.example", CSPUserPassword = "Secret-2", ApplicationId = "app-2" });

            Assert.EndsWith("/office365/relationship?partner=app-2", (string)(await _server.Ok(HttpMethod.Get, "office365/reseller-relationship-url"))["RelationshipUrl"]);
            Assert.NotNull((await _server.Ok(HttpMethod.Get, "office365/offers"))["Offers"]);
        }

        [Fact]
        public async Task A_tenant_is_added_in_Office_365_listed_shown_and_deleted()
        {
            var made = await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("contoso", "contoso"));
            int organizationId = (int)made["OrganizationId"];
            var tenant = _office365.Tenants.Values.Single();
            Assert.Equal("contoso.onmicrosoft.com", tenant.Customer.DefaultDomain);
            Assert.Equal(tenant.Customer.CustomerId, HostingServer.Scalar<string>(@"SELECT ""organizationmsolid"" FROM ""organization"" WHERE ""iso365organization"" AND ""organizationid"" = " + organizationId));

            var list = await _server.Ok(HttpMethod.Get, "office365/organizations");
            Assert.Equal("contoso", (string)list["Organizations"].Single()["SystemName"]);
            var details = await _server.Ok(HttpMethod.Get, "office365/organizations/" + organizationId);
            Assert.Equal("contoso.onmicrosoft.com", (string)details["DefaultDomain"]);

            await _server.Ok(HttpMethod.Delete, "office365/organizations/" + organizationId);
            Assert.Empty(_office365.Tenants);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""organization"""));
        }

        [Fact]
        public async Task A_tenant_without_its_contact_or_with_a_name_in_use_is_refused()
        {
            var incomplete = Tenant("fabrikam", "fabrikam");
            incomplete.Remove("EmailAddress");
            var (status, answer) = await _server.Send(HttpMethod.Post, "office365/organizations", incomplete);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("EmailAddress", answer.ToString());

            await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("fabrikam", "fabrikam"));
            (status, answer) = await _server.Send(HttpMethod.Post, "office365/organizations", Tenant("fabrikam", "fabrikam2"));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.OrganizationExists, (string)answer["Message"]);
            (status, answer) = await _server.Send(HttpMethod.Post, "office365/organizations", Tenant("fabrikam2", "fabrikam"));
            Assert.Equal("The domain fabrikam.onmicrosoft.com is taken.", (string)answer["Messages"].Single());
            Assert.Single(_office365.Tenants);

            (status, _) = await _server.Send(HttpMethod.Delete, "office365/organizations/999999");
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_subscription_is_added_its_quantity_changed_suspended_and_resumed()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("tailspin", "tailspin")))["OrganizationId"];
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/subscriptions",
                new JObject { ["OrganizationId"] = organizationId, ["Subscriptions"] = new JArray(new JObject { ["ResourceName"] = "Office 365 E3", ["ResourceId"] = 1, ["Quantity"] = 5, ["OrganizationId"] = organizationId }) });
            int subscriptionId = SubscriptionOf(organizationId);
            var held = _office365.Tenants.Values.Single().Subscriptions.Values.Single();
            Assert.Equal(5, held.Quantity);

            await _server.Ok(HttpMethod.Put, "office365/subscriptions/" + subscriptionId, new JObject { ["ResourceId"] = 1, ["Quantity"] = 8, ["OrganizationId"] = organizationId });
            Assert.Equal(8, held.Quantity);
            Assert.Equal(8, HostingServer.Scalar<int>(@"SELECT ""quantity"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));

            await _server.Ok(HttpMethod.Put, "office365/subscriptions/" + subscriptionId + "/suspend");
            Assert.False(held.IsActive);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""cardstatus"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
            Assert.False(HostingServer.Scalar<bool>(@"SELECT ""isactive"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
            await _server.Ok(HttpMethod.Put, "office365/subscriptions/" + subscriptionId + "/resume");
            Assert.True(held.IsActive);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""cardstatus"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""isactive"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));

            var list = await _server.Ok(HttpMethod.Get, "office365/" + organizationId + "/subscriptions");
            Assert.Equal(8, (int)list["Subscriptions"].Single()["Quantity"]);
        }

        [Fact]
        public async Task A_quantity_out_of_range_or_an_unknown_subscription_is_refused()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("litware", "litware")))["OrganizationId"];
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/subscriptions",
                new JObject { ["OrganizationId"] = organizationId, ["Subscriptions"] = new JArray(new JObject { ["ResourceName"] = "Office 365 E1", ["ResourceId"] = 1, ["Quantity"] = 2, ["OrganizationId"] = organizationId }) });
            int subscriptionId = SubscriptionOf(organizationId);

            var (status, _) = await _server.Send(HttpMethod.Put, "office365/subscriptions/" + subscriptionId, new JObject { ["ResourceId"] = 1, ["Quantity"] = 0, ["OrganizationId"] = organizationId });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(2, _office365.Tenants.Values.Single().Subscriptions.Values.Single().Quantity);

            (status, _) = await _server.Send(HttpMethod.Put, "office365/subscriptions/999999/suspend");
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        private async Task<(int OrganizationId, int SubscriptionId)> TenantWithSubscription(string name, int quantity)
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant(name, name)))["OrganizationId"];
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/subscriptions",
                new JObject { ["OrganizationId"] = organizationId, ["Subscriptions"] = new JArray(new JObject { ["ResourceName"] = "Office 365 E3", ["ResourceId"] = 1, ["Quantity"] = quantity, ["OrganizationId"] = organizationId }) });
            return (organizationId, SubscriptionOf(organizationId));
        }

        /// <summary>
        /// The subscription kept for the organization (the add answers nothing).
        /// </summary>
        private static int SubscriptionOf(int organizationId)
        {
            return HostingServer.Scalar<int>(@"SELECT ""o365subscriptionid"" FROM ""o365subscription"" WHERE ""organizationid"" = " + organizationId);
        }

        private static JObject User(int organizationId, string tenant, string name, params int[] subscriptions)
        {
            return new JObject
            {
                ["OrganizationId"] = organizationId, ["UserName"] = name, ["DisplayName"] = name, ["FirstName"] = name, ["LastName"] = "Doe",
                ["Password"] = "Secret-1", ["MailDomainName"] = tenant + ".onmicrosoft.com", ["UserSubscriptions"] = new JArray(subscriptions)
            };
        }

        [Fact]
        public async Task A_user_is_added_with_a_licence_its_licence_removed_and_assigned_its_password_changed_and_deleted()
        {
            var (organizationId, subscriptionId) = await TenantWithSubscription("wingtip", 1);
            var added = await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", User(organizationId, "wingtip", "alice", subscriptionId));
            int userId = (int)added["O365UserId"];
            var tenant = _office365.Tenants.Values.Single();
            var msolSubscription = tenant.Subscriptions.Keys.Single();
            Assert.Contains(msolSubscription, tenant.Users["alice@wingtip.onmicrosoft.com"].Licences);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""consumedquantity"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));

            var licences = new JObject { ["UserLicenses"] = new JArray(subscriptionId) };
            await _server.Ok(HttpMethod.Delete, "office365/" + organizationId + "/users/" + userId + "/licenses", licences);
            Assert.Empty(tenant.Users["alice@wingtip.onmicrosoft.com"].Licences);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""consumedquantity"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
            await _server.Ok(HttpMethod.Put, "office365/" + organizationId + "/users/" + userId + "/licenses", licences);
            Assert.Contains(msolSubscription, tenant.Users["alice@wingtip.onmicrosoft.com"].Licences);

            await _server.Ok(HttpMethod.Put, "office365/" + organizationId + "/users/" + userId + "/password", new JObject { ["Password"] = "Secret-2" });
            Assert.Equal("Secret-2", tenant.Users["alice@wingtip.onmicrosoft.com"].Password);
            var list = await _server.Ok(HttpMethod.Get, "office365/" + organizationId + "/users");
            Assert.Equal("alice@wingtip.onmicrosoft.com", (string)list["Users"].Single()["EmailAddress"]);

            await _server.Ok(HttpMethod.Delete, "office365/" + organizationId + "/users/" + userId);
            Assert.Empty(tenant.Users);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""consumedquantity"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""o365user"""));
        }

        [Fact]
        public async Task A_licence_beyond_the_subscriptions_quantity_or_of_a_suspended_subscription_is_refused()
        {
            var (organizationId, subscriptionId) = await TenantWithSubscription("northwind", 1);
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", User(organizationId, "northwind", "alice", subscriptionId));

            var (status, answer) = await _server.Send(HttpMethod.Post, "office365/" + organizationId + "/users", User(organizationId, "northwind", "bob", subscriptionId));
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(Messages.Office365NoLicenceLeft, "Office 365 E3"), (string)answer["Message"]);
            Assert.Single(_office365.Tenants.Values.Single().Users);

            int bobId = (int)(await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", User(organizationId, "northwind", "bob")))["O365UserId"];
            (status, _) = await _server.Send(HttpMethod.Put, "office365/" + organizationId + "/users/" + bobId + "/licenses", new JObject { ["UserLicenses"] = new JArray(subscriptionId) });
            Assert.Equal(HttpStatusCode.BadRequest, status);

            await _server.Ok(HttpMethod.Put, "office365/subscriptions/" + subscriptionId, new JObject { ["ResourceId"] = 1, ["Quantity"] = 2, ["OrganizationId"] = organizationId });
            await _server.Ok(HttpMethod.Put, "office365/subscriptions/" + subscriptionId + "/suspend");
            // a suspended subscription is inactive: no licence of it is given
            (status, answer) = await _server.Send(HttpMethod.Put, "office365/" + organizationId + "/users/" + bobId + "/licenses", new JObject { ["UserLicenses"] = new JArray(subscriptionId) });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(string.Format(Messages.Office365NoLicenceLeft, "Office 365 E3"), (string)answer["Message"]);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""consumedquantity"" FROM ""o365subscription"" WHERE ""o365subscriptionid"" = " + subscriptionId));
        }

        [Fact]
        public async Task A_mail_domain_is_added_with_its_DNS_record_verified_for_users_and_removed()
        {
            var (organizationId, _) = await TenantWithSubscription("adatum", 1);
            var added = await _server.Ok(HttpMethod.Post, "office365/mail-domains", new JObject { ["MailDomain"] = "adatum.example", ["OrganizationId"] = organizationId });
            int mailDomainId = (int)added["MailDomainId"];
            var record = await _server.Ok(HttpMethod.Get, "office365/mail-domains/" + mailDomainId + "/dnsrecord");
            Assert.False((bool)record["IsVerified"]);
            var inTenant = _office365.DomainsOf(_office365.Tenants.Keys.Single())["adatum.example"];
            Assert.Equal(inTenant.DnsTxtRecord, (string)record["DnsTxtRecord"]);

            var user = User(organizationId, "adatum", "carol");
            user["MailDomainName"] = "adatum.example";
            var (status, answer) = await _server.Send(HttpMethod.Post, "office365/" + organizationId + "/users", user);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal(Messages.Office365MailDomainNotVerified, (string)answer["Message"]);

            await _server.Ok(HttpMethod.Put, "office365/mail-domains/" + mailDomainId);
            Assert.True(inTenant.IsVerified);
            await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", user);
            Assert.True(_office365.Tenants.Values.Single().Users.ContainsKey("carol@adatum.example"));

            await _server.Ok(HttpMethod.Delete, "office365/mail-domains/" + mailDomainId);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""exchangemaildomain"""));
            Assert.Empty(_office365.DomainsOf(_office365.Tenants.Keys.Single()));
        }

        [Fact]
        public async Task A_users_Skype_Online_policy_is_granted_audio_and_video_disabled_and_shown_and_an_unknown_user_refused()
        {
            var (organizationId, subscriptionId) = await TenantWithSubscription("fourthcoffee", 1);
            int userId = (int)(await _server.Ok(HttpMethod.Post, "office365/" + organizationId + "/users", User(organizationId, "fourthcoffee", "alice", subscriptionId)))["O365UserId"];
            string user = "office365/" + organizationId + "/users/" + userId;

            await _server.Ok(HttpMethod.Put, user + "/voice-policy", new JObject { ["UserName"] = "alice", ["PolicyName"] = "Tag:InternationalCallsAllowed" });
            await _server.Ok(HttpMethod.Put, user + "/audio-video-status", new JObject { ["UserName"] = "alice", ["AudioVideoDisabled"] = true });
            var held = _office365.Tenants.Values.Single().Users["alice@fourthcoffee.onmicrosoft.com"];
            Assert.Equal("Tag:InternationalCallsAllowed", held.Policies["Voice"]);
            Assert.True(held.AudioVideoDisabled);

            var details = await _server.Ok(HttpMethod.Get, user + "/skype");
            Assert.Equal("sip:alice@fourthcoffee.onmicrosoft.com", (string)details["SipAddress"]);
            Assert.Equal("Tag:InternationalCallsAllowed", (string)details["VoicePolicy"]);
            Assert.True((bool)(await _server.Ok(HttpMethod.Get, user + "/audio-video-status"))["AudioVideoDisabled"]);
            var policies = await _server.Ok(HttpMethod.Get, "office365/organizations/" + organizationId + "/user-policies?UserId=" + userId);
            Assert.Equal("Tag:InternationalCallsAllowed", (string)policies["VoicePolicies"]["Policies"].Single()["Name"]);

            var (status, _) = await _server.Send(HttpMethod.Put, "office365/" + organizationId + "/users/999999/voice-policy", new JObject { ["UserName"] = "alice", ["PolicyName"] = "Tag:InternationalCallsAllowed" });
            Assert.Equal(HttpStatusCode.NotFound, status);
        }

        [Fact]
        public async Task A_tenants_kept_Skype_Online_settings_are_changed_in_Office_365_and_its_federated_domains_kept()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("fourthcoffee", "fourthcoffee")))["OrganizationId"];
            string skype = "office365/organizations/" + organizationId + "/skype";

            // the privacy settings: the first save adds the organization's row, which keeps what the tenant was given
            var changed = await _server.Ok(HttpMethod.Put, skype + "-privacy", new JObject { ["EnablePrivacyMode"] = true, ["GuestMessagingEnabled"] = true });
            Assert.Equal("fourthcoffee", (string)changed["UniqueId"]);
            Assert.True(_office365.Tenants.Values.Single().Privacy.EnablePrivacyMode);
            var privacy = await _server.Ok(HttpMethod.Get, skype + "-privacy");
            Assert.True((bool)privacy["GuestMessagingEnabled"]);
            Assert.True((bool)privacy["EnablePrivacyMode"]);

            // the meeting settings: defaults until the first save adds the organization's row
            Assert.Equal(organizationId, (int)(await _server.Ok(HttpMethod.Get, skype + "-meeting"))["OrganizationId"]);
            await _server.Ok(HttpMethod.Put, skype + "-meeting", new JObject { ["DialInEnabled"] = true, ["MeetingInvitationsText"] = "Join" });
            Assert.Equal("Join", (string)(await _server.Ok(HttpMethod.Get, skype + "-meeting"))["MeetingInvitationsText"]);

            // the federation settings: the first save adds the organization's policy row, which keeps them
            await _server.Ok(HttpMethod.Put, skype + "-federation", new JObject { ["AllowFederatedUsers"] = true, ["FederationMode"] = "Open" });
            var federation = await _server.Ok(HttpMethod.Get, skype + "-federation");
            Assert.Equal("Open", (string)federation["FederationMode"]);
            Assert.True((bool)federation["AllowFederatedUsers"]);
            var domain = new JObject { ["FederatedDomainName"] = "partner.example" };
            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Put, skype + "-federation/allowed-domains", domain))["Status"]);
            var (status, answer) = await _server.Send(HttpMethod.Put, skype + "-federation/blocked-domains", domain);
            Assert.Equal("Error", (string)answer["Status"]);
            Assert.Empty(_office365.Tenants.Values.Single().Blocked);
            Assert.Equal("partner.example", (string)(await _server.Ok(HttpMethod.Get, skype + "-federation/allowed-domains"))["FederatedDomainDetails"].Single()["Domain"]);
            await _server.Ok(HttpMethod.Delete, skype + "-federation/allowed-domains", domain);
            Assert.Empty(_office365.Tenants.Values.Single().Allowed);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""skypeonlinealloweddomain"""));
        }

        [Fact]
        public async Task A_domain_allowed_in_Office_365_and_not_kept_here_is_removed()
        {
            int organizationId = (int)(await _server.Ok(HttpMethod.Post, "office365/organizations", Tenant("fourthcoffee", "fourthcoffee")))["OrganizationId"];
            _office365.Tenants.Values.Single().Allowed.Add("partner.example");

            var removed = await _server.Ok(HttpMethod.Delete, "office365/organizations/" + organizationId + "/skype-federation/allowed-domains", new JObject { ["FederatedDomainName"] = "partner.example" });
            Assert.Equal("Success", (string)removed["Status"]);
            Assert.Empty(_office365.Tenants.Values.Single().Allowed);
        }
    }
}
