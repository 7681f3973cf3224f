using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.RegistrarService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The domain routes through the in-memory server to PostgreSQL and the registrar stand-in: TLDs and
    /// their prices, the registrar accounts, domains registered and incoming transfers.
    /// </summary>
    public class DomainsTests : IDisposable
    {
        private readonly RegistrarServiceStandIn _registrar = new RegistrarServiceStandIn("http://127.0.0.1:18593/");

        public DomainsTests()
        {
            _registrar.Start();
        }

        public void Dispose()
        {
            _registrar.Stop();
            SupportApi.Sql(@"DELETE FROM ""domaintldprices"" WHERE ""tldname"" LIKE '.test%';
                DELETE FROM ""domainlist"" WHERE ""domaintldid"" IN (SELECT ""tldid"" FROM ""domaintlds"" WHERE ""tldname"" LIKE '.test%');
                DELETE FROM ""domaintlds"" WHERE ""tldname"" LIKE '.test%';
                DELETE FROM ""domainregistrantconfiguration"" WHERE ""userid"" <> 0;
                DELETE FROM ""domainregistrantprivacy"";
                DELETE FROM ""transfereddomains"";
                DELETE FROM ""registereddomains"";
                UPDATE ""domainregistrants"" SET ""userid"" = 0, ""configured"" = false, ""activated"" = false;
                DELETE FROM ""auditlog""; DELETE FROM ""token""");
        }

        [Fact]
        public async Task A_TLD_added_with_its_prices_is_listed_priced_at_the_registrar_and_deleted()
        {
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "domain-tlds", SupportApi.Admin, new JObject
                {
                    ["TLDName"] = ".testone", ["Price"] = 10.5, ["TransferPrice"] = 8, ["DomainRegId"] = 1,
                    ["TLDPrices"] = new JArray
                    {
                        new JObject { ["Year"] = 1, ["Price"] = 10.5, ["IsRenewPrice"] = false },
                        new JObject { ["Year"] = 2, ["Price"] = 20, ["IsRenewPrice"] = false },
                        new JObject { ["Year"] = 1, ["Price"] = 12, ["IsRenewPrice"] = true }
                    }
                }, HttpStatusCode.Created);
                int tldId = (int)added["TLDId"];

                var listed = await server.Send(HttpMethod.Get, "domain-tlds?SearchString=.testone", SupportApi.Admin);
                var details = await server.Send(HttpMethod.Get, "domain-tlds/" + tldId, SupportApi.Admin);

                Assert.Equal(1, (int)listed["TotalRecords"]);
                Assert.Equal("Enom", (string)listed["DomainTLDs"][0]["DomainRegistrar"]);
                Assert.Equal("10.5 12 8", (double)listed["DomainTLDs"][0]["Price"] + " " + (double)listed["DomainTLDs"][0]["RenewalPrice"] + " " + (double)listed["DomainTLDs"][0]["TransferPrice"]);
                Assert.Equal(new[] { "1:10.5", "2:20", "1:12" }, details["TLDPrices"].Select(p => (int)p["Year"] + ":" + (double)p["Price"]).ToArray());
                Assert.Contains("testone", _registrar.Tlds);

                await server.Send(HttpMethod.Delete, "domain-tlds/" + tldId, SupportApi.Admin);
                await server.Send(HttpMethod.Get, "domain-tlds/" + tldId, SupportApi.Admin, expected: HttpStatusCode.NotFound);
                await server.Send(HttpMethod.Delete, "domain-tlds/" + tldId, SupportApi.Admin, expected: HttpStatusCode.BadRequest);
                Assert.DoesNotContain("testone", _registrar.Tlds);
            }
        }

        [Fact]
        public async Task A_TLD_update_synced_to_its_ordered_domains_prices_each_by_its_operation_and_years()
        {
            _registrar.SetPromotion("testsync", 9000, 7000, 50000);
            using (var server = SupportApi.CreateServer())
            {
                int tldId = (int)(await server.Send(HttpMethod.Post, "domain-tlds", SupportApi.Admin,
                    new JObject { ["TLDName"] = ".testsync", ["Price"] = 10 }, HttpStatusCode.Created))["TLDId"];
                SupportApi.Sql($@"INSERT INTO ""domainlist"" (""domaintldid"", ""domainname"", ""orderid"", ""operationtype"", ""periodyear"", ""saleprice"") VALUES
                    ({tldId}, 'a.testsync', 1, 'transfer', 1, 1), ({tldId}, 'b.testsync', 2, 'restore', 1, 1),
                    ({tldId}, 'c.testsync', NULL, 'transfer', 1, 1)");

                await server.Send(HttpMethod.Put, "domain-tlds/" + tldId, SupportApi.Admin, new JObject
                {
                    ["TLDName"] = ".testsync", ["Price"] = 11, ["TransferPrice"] = 6, ["RestoreCost"] = 40, ["Transfer"] = true, ["IsSyncDomainsInList"] = true
                });

                Assert.Equal("a:7 b:50 c:1", string.Join(" ", DomainSalePrices(tldId)));
            }
        }

        [Fact]
        public async Task The_registrar_prices_of_the_TLDs_asked_are_answered()
        {
            _registrar.SetPrice("testprice", 13.25);
            using (var server = SupportApi.CreateServer())
            {
                var prices = await server.Send(HttpMethod.Get, "domain-tlds/prices?SearchString=testprice,testnone", SupportApi.Admin);

                Assert.Equal(new[] { "testprice:13.25", "testnone:0" }, prices["DomainTLDPrices"].Select(p => (string)p["TLDName"] + ":" + (double)p["Price"]).ToArray());
            }
        }

        [Fact]
        public async Task A_registrar_account_is_configured_activated_and_given_privacy_prices()
        {
            using (var server = SupportApi.CreateServer())
            {
                var variables = await server.Send(HttpMethod.Get, "domain-registrant/configuration/1?UserId=1", SupportApi.Admin);
                var ids = variables["DomainRegistrantConfiguration"].Select(v => (int)v["RegistrantDetailId"]).ToArray();

                await server.Send(HttpMethod.Post, "domain-registrant/configuration", SupportApi.Admin, new JObject
                {
                    ["DomainRegId"] = 1, ["UserId"] = 1, ["RegDetailId"] = new JArray(ids), ["RegDetailValue"] = new JArray("reseller", "secret", "1")
                });
                await server.Send(HttpMethod.Put, "domain-registrant/1", SupportApi.Admin, new JObject { ["Activated"] = true });
                await server.Send(HttpMethod.Post, "domain-registrant/privacy", SupportApi.Admin,
                    new JObject { ["DomainRegId"] = 1, ["UserId"] = 1, ["RegistrationPrice"] = 3.5, ["RenewalPrice"] = 4 });
                await server.Send(HttpMethod.Post, "domain-registrant/privacy", SupportApi.Admin,
                    new JObject { ["DomainRegId"] = 1, ["UserId"] = 1, ["RegistrationPrice"] = 3.75, ["RenewalPrice"] = 4 });

                var configured = await server.Send(HttpMethod.Get, "domain-registrant/configuration/1?UserId=1", SupportApi.Admin);
                var listed = await server.Send(HttpMethod.Get, "domain-registrant", SupportApi.Admin);
                var privacy = await server.Send(HttpMethod.Get, "domain-registrant/privacy/1?UserId=1", SupportApi.Admin);

                Assert.Equal(new[] { "AccountLoginId=reseller", "AccountPassword=secret", "IsTest=1" },
                    configured["DomainRegistrantConfiguration"].Select(v => (string)v["VariableName"] + "=" + (string)v["VariableValue"]).ToArray());
                Assert.Equal("Enom True True", string.Join(" ", listed["DomainRegistrants"].Select(r => (string)r["RegistrantName"] + " " + (bool)r["Configured"] + " " + (bool)r["Activated"])));
                Assert.Equal(3.75, (double)privacy["RegistrationPrice"]);
                await server.Send(HttpMethod.Put, "domain-registrant/99", SupportApi.Admin, new JObject { ["Activated"] = true }, HttpStatusCode.NotFound);
            }
        }

        [Fact]
        public async Task A_registrar_account_enabled_is_audited_as_a_change_of_the_registrant()
        {
            using (var server = new ApiServer())
            {
                var signIn = await server.Send(HttpMethod.Post, "auth-tokens", null, new JObject { ["LoginName"] = "admin", ["Password"] = "admin123", ["ApplicationName"] = "tests" });
                await server.Send(HttpMethod.Put, "domain-registrant/1", "admin:" + (string)signIn["AuthToken"], new JObject { ["Activated"] = true });
            }

            Assert.Equal("DomainRegistrants UpdateDomainRegistrant", HostingServer.Scalar<string>(@"SELECT ""sourceobjecttype"" || ' ' || ""actionname"" FROM ""auditlog"" WHERE ""requesturi"" = '/domain-registrant/1'"));
        }

        [Fact]
        public async Task An_incoming_transfer_with_the_domains_EPP_key_is_ordered_listed_and_completed_at_the_registrar()
        {
            SupportApi.Sql(@"INSERT INTO ""domainregistrantconfiguration"" (""domainregid"", ""userid"", ""variablename"", ""variablevalue"") VALUES
                (1, 1, 'AccountLoginId', 'reseller'), (1, 1, 'AccountPassword', 'secret'), (1, 1, 'IsTest', '1')");
            _registrar.SetPrice("testtld", 5);
            using (var client = new HttpClient())
            {
                await client.GetStringAsync("http://127.0.0.1:18593/interface.asp?UID=other&PW=x&Command=Purchase&SLD=moving&TLD=testtld&NumYears=2");
            }
            string eppKey = _registrar.GetDomain("moving.testtld").EppKey;
            using (var server = SupportApi.CreateServer())
            {
                var refused = await server.Send(HttpMethod.Post, "transfer-domain", SupportApi.Admin,
                    new JObject { ["RegistrantId"] = 1, ["UserId"] = 1, ["DomainName"] = "absent.testtld", ["EPPKey"] = "x" }, HttpStatusCode.BadRequest);
                var wrongKey = await server.Send(HttpMethod.Post, "transfer-domain", SupportApi.Admin,
                    new JObject { ["RegistrantId"] = 1, ["UserId"] = 1, ["DomainName"] = "moving.testtld", ["EPPKey"] = "wrong" }, HttpStatusCode.Created);
                var ordered = await server.Send(HttpMethod.Post, "transfer-domain", SupportApi.Admin,
                    new JObject { ["RegistrantId"] = 1, ["UserId"] = 1, ["DomainName"] = "moving.testtld", ["EPPKey"] = eppKey, ["TransferPrice"] = 9 }, HttpStatusCode.Created);
                var listed = await server.Send(HttpMethod.Get, "transfer-domain?UserId=1", SupportApi.Admin);
                var details = await server.Send(HttpMethod.Get, "transfer-domain/" + (int)ordered["TransferId"], SupportApi.Admin);

                Assert.Equal("The domain absent.testtld is not registered", (string)refused["ErrorDesc"]);
                Assert.Equal("Cancelled: invalid EPP key", (string)wrongKey["Status"]);
                Assert.Equal(2, (int)listed["TotalRecords"]);
                Assert.Equal("Completed Enom", (string)details["Status"] + " " + (string)details["RegistrantName"]);
                Assert.Equal("reseller", _registrar.GetDomain("moving.testtld").Account);

                await server.Send(HttpMethod.Delete, "transfer-domain/" + (int)ordered["TransferId"], SupportApi.Admin);
                await server.Send(HttpMethod.Get, "transfer-domain/" + (int)ordered["TransferId"], SupportApi.Admin, expected: HttpStatusCode.NotFound);
            }
        }

        [Fact]
        public async Task A_domain_registered_for_a_customer_is_renewed_its_EPP_key_emailed_and_its_contacts_read_at_the_registrar()
        {
            SupportApi.Sql(@"INSERT INTO ""domainregistrantconfiguration"" (""domainregid"", ""userid"", ""variablename"", ""variablevalue"") VALUES
                (1, 1, 'AccountLoginId', 'reseller'), (1, 1, 'AccountPassword', 'secret')");
            using (var server = SupportApi.CreateServer())
            {
                var domain = new JObject
                {
                    ["UserId"] = 1, ["SecondLevelDomain"] = "mine", ["TopLevelDomain"] = "testreg", ["RegisterDuration"] = 2,
                    ["RegistrantFirstName"] = "Ann", ["RegistrantLastName"] = "Owner", ["RegistrantEmailAddress"] = "ann@example.test",
                    ["NameServer1"] = "ns1.mine.test", ["Organization"] = "Ann Co", ["Fax"] = "+1.5550100", ["RegistrantCountry"] = "2"
                };
                // the TLD as the panel's form keeps it: its prices in its rows by years, none on the TLD
                SupportApi.Sql(@"INSERT INTO ""domaintlds"" (""tldname"") VALUES ('.testreg');
                    INSERT INTO ""domaintldprices"" (""tldid"", ""tldname"", ""year"", ""price"", ""isrenewprice"")
                    SELECT ""tldid"", ""tldname"", y, p, r FROM ""domaintlds"", (VALUES (1, 9, false), (2, 17, false), (1, 11, true)) v(y, p, r) WHERE ""tldname"" = '.testreg'");
                _registrar.SetPrice("testreg", 8);
                var free = await server.Send(HttpMethod.Get, "domain-registration/check-availabilty/mine.testreg", SupportApi.Admin);
                var registered = await server.Send(HttpMethod.Post, "domain-registration", SupportApi.Admin, domain, HttpStatusCode.Created);
                int registrationId = (int)registered["RegistrationId"];
                var taken = await server.Send(HttpMethod.Post, "domain-registration", SupportApi.Admin, domain, HttpStatusCode.BadRequest);
                domain["TopLevelDomain"] = "testunsold";
                await server.Send(HttpMethod.Post, "domain-registration", SupportApi.Admin, domain, HttpStatusCode.BadRequest);

                await server.Send(HttpMethod.Put, "domain-registration/" + registrationId + "/domain-renew", SupportApi.Admin, new JObject { ["RegisterDuration"] = 1 });
                await server.Send(HttpMethod.Put, "domain-registration/" + registrationId + "/email-eppcode", SupportApi.Admin, new JObject());
                await server.Send(HttpMethod.Put, "domain-registration/" + registrationId + "/technical-contact", SupportApi.Admin,
                    new JObject { ["FName"] = "Tor", ["LName"] = "Tech", ["EmailAddress"] = "tech@example.test", ["StateProvince"] = "4", ["Address2"] = "Suite 5" });
                var whois = await server.Send(HttpMethod.Get, "domain-registration/" + registrationId + "/whois-contact", SupportApi.Admin);
                await server.Send(HttpMethod.Put, "domain-registration/" + registrationId + "/registrant-contact", SupportApi.Admin, new JObject { ["FName"] = "Ann", ["Country"] = "2", ["Address2"] = "Unit 4" });
                var changed = await server.Send(HttpMethod.Get, "domain-registration/" + registrationId + "/whois-contact", SupportApi.Admin);
                var listed = await server.Send(HttpMethod.Get, "domain-registration", SupportApi.Admin);
                var details = await server.Send(HttpMethod.Get, "domain-registration/" + registrationId, SupportApi.Admin);
                await server.Send(HttpMethod.Put, "domain-registration/" + (registrationId + 1) + "/domain-renew", SupportApi.Admin, new JObject { ["RegisterDuration"] = 1 }, HttpStatusCode.BadRequest);

                var held = _registrar.GetDomain("mine.testreg");
                Assert.Equal(".testreg 9 11", (string)free["Items"][0]["TopLevelDomain"] + " " + (double)free["Items"][0]["PurchasePrice"] + " " + (double)free["Items"][0]["AnnualRenewalPrice"]);
                Assert.Equal("Domain name not available", (string)taken["ErrorDesc"]);
                Assert.Equal("reseller 3", held.Account + " " + held.Years);
                Assert.Equal(new[] { "ann@example.test" }, held.EppKeyEmailedTo);
                Assert.Equal("CA", held.Contacts["Registrant"]["Country"]);
                Assert.Equal("Ann Co +1.5550100 CA 2", (string)whois["RegistrantContact"]["Organization"] + " " + (string)whois["RegistrantContact"]["Fax"]
                                                      + " " + (string)whois["RegistrantContact"]["CountryAbbrevation"] + " " + (string)whois["RegistrantContact"]["Country"]);
                Assert.Equal("Ann ann@example.test Tor tech@example.test", (string)whois["RegistrantContact"]["FName"] + " " + (string)whois["RegistrantContact"]["EmailAddress"]
                                                                      + " " + (string)whois["TechnicalContact"]["FName"] + " " + (string)whois["TechnicalContact"]["EmailAddress"]);
                Assert.Equal("Ontario", (string)whois["TechnicalContact"]["StateProvince"]);
                Assert.Equal("Unit 4 Suite 5", (string)changed["RegistrantContact"]["Address2"] + " " + (string)changed["TechnicalContact"]["Address2"]);
                Assert.Equal("mine.testreg 3 ns1.mine.test", (string)listed["RegisteredDomains"][0]["DomainName"] + " " + (int)listed["RegisteredDomains"][0]["RegisterDuration"] + " " + (string)listed["RegisteredDomains"][0]["NameServer1"]);
                Assert.Equal("mine.testreg 1", (string)details["DomainName"] + " " + (int)details["UserId"]);
            }
        }

        [Fact]
        public async Task A_domain_the_registrar_holds_for_the_account_is_added_to_the_list_and_one_it_does_not_hold_is_refused_with_its_reason()
        {
            SupportApi.Sql(@"INSERT INTO ""domainregistrantconfiguration"" (""domainregid"", ""userid"", ""variablename"", ""variablevalue"") VALUES
                (1, 1, 'AccountLoginId', 'reseller'), (1, 1, 'AccountPassword', 'secret')");
            _registrar.SetPrice("testreg", 8);
            using (var client = new HttpClient())
            {
                await client.GetStringAsync("http://127.0.0.1:18593/interface.asp?Command=Purchase&UID=reseller&PW=secret&SLD=held&TLD=testreg");
            }
            using (var server = SupportApi.CreateServer())
            {
                var added = await server.Send(HttpMethod.Post, "domain-registration/add-domain", SupportApi.Admin, new JObject { ["DomainName"] = "held.testreg" });
                var refused = await server.Send(HttpMethod.Post, "domain-registration/add-domain", SupportApi.Admin, new JObject { ["DomainName"] = "other.testreg" }, HttpStatusCode.BadRequest);
                var listed = await server.Send(HttpMethod.Get, "domain-registration", SupportApi.Admin);

                Assert.True((int)added["RegistrationId"] > 0);
                Assert.Equal("The domain other.testreg is not held by this account", (string)refused["ErrorDesc"]);
                Assert.Equal(new[] { "held.testreg 1" }, listed["RegisteredDomains"].Select(d => (string)d["DomainName"] + " " + (int)d["UserId"]).ToArray());
            }
        }

        private static string[] DomainSalePrices(int tldId)
        {
            using (var connection = new Npgsql.NpgsqlConnection(SupportApi.ConnectionString))
            using (var command = new Npgsql.NpgsqlCommand(@"SELECT ""domainname"", ""saleprice"" FROM ""domainlist"" WHERE ""domaintldid"" = @id ORDER BY ""domainname""", connection))
            {
                command.Parameters.AddWithValue("id", tldId);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    var result = new System.Collections.Generic.List<string>();
                    while (reader.Read())
                    {
                        result.Add(reader.GetString(0).Split('.')[0] + ":" + reader.GetDouble(1));
                    }
                    return result.ToArray();
                }
            }
        }
    }
}
