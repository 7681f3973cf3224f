using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.DnsAgent;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The dns-zones routes through the in-memory server to PostgreSQL and the DNS agent stand-in,
    /// on a server with a DNS role.
    /// </summary>
    public class DnsZonesTests : IDisposable
    {
        private readonly DnsAgentStandIn _agent = new DnsAgentStandIn();
        private readonly HostingServer _server;
        private readonly int _dnsRoleId;

        public DnsZonesTests()
        {
            _server = new HostingServer((typeof(IDnsServerService), _agent, ServicePathConstants.DnsServerEndpointService));
            _dnsRoleId = _server.AddRole(3, new DnsServerRole { NameServer1 = "ns1.panel.example", NameServer2 = "ns2.panel.example", Ttl = 3600 });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""dnszone""; DELETE FROM ""resellerdns""");
            _server.Dispose();
        }

        [Fact]
        public async Task A_zone_is_created_on_the_dns_server_its_records_edited_and_it_is_deleted()
        {
            var created = await _server.Ok(HttpMethod.Post, "dns-zones", new JObject { ["DnsZoneName"] = "shop.example", ["ServerRoleId"] = _dnsRoleId, ["WebServerIp"] = "192.0.2.10", ["OwnerId"] = 5 });
            int zoneId = (int)created["DnsZoneId"];
            Assert.Equal(5, HostingServer.Scalar<int>(@"SELECT ""ownerid"" FROM ""dnszone"" WHERE ""dnszonename"" = 'shop.example'"));

            var zone = await _server.Ok(HttpMethod.Get, "dns-zones/" + zoneId);
            var records = (string)zone["ZoneSettings"];
            Assert.Contains("shop.example.\tIN\tNS\tns1.panel.example.", records);
            Assert.Contains("www.shop.example.\tIN\tA\t192.0.2.10", records);

            // one record added, one edited, one deleted
            var edited = records.Replace("www.shop.example.\tIN\tA\t192.0.2.10", "www.shop.example.\tIN\tA\t192.0.2.20")
                                .Replace("shop.example.\tIN\tA\t192.0.2.10\n", "") + "\nftp.shop.example.\tIN\tA\t192.0.2.11";
            await _server.Ok(HttpMethod.Put, "dns-zones/" + zoneId, new JObject { ["DnsZoneId"] = zoneId, ["ZoneSettings"] = edited });
            var held = _agent.GetDnsZone(new DnsServerPDto { DnsZoneName = "shop.example" }).ResourceRecords.Select(r => r.RecordText).ToList();
            Assert.Contains("ftp.shop.example.\tIN\tA\t192.0.2.11", held);
            Assert.Contains("www.shop.example.\tIN\tA\t192.0.2.20", held);
            Assert.DoesNotContain("shop.example.\tIN\tA\t192.0.2.10", held);

            var deleted = await _server.Ok(HttpMethod.Delete, "dns-zones/" + zoneId);
            Assert.True((bool)deleted["Deleted"]);
            Assert.Equal("False", _agent.DnsZoneExists(new DnsServerPDto { DnsZoneName = "shop.example" }).ResultText);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""dnszone"""));
        }

        [Fact]
        public async Task A_zone_without_a_name_or_records_is_refused_with_the_models_message()
        {
            var (status, answer) = await _server.Send(HttpMethod.Post, "dns-zones", new JObject { ["DnsZoneName"] = "", ["ServerRoleId"] = _dnsRoleId });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("The DnsZoneName field is required.", answer["Errors"].Select(e => (string)e));

            var created = await _server.Ok(HttpMethod.Post, "dns-zones", new JObject { ["DnsZoneName"] = "blank.example", ["ServerRoleId"] = _dnsRoleId });
            (status, answer) = await _server.Send(HttpMethod.Put, "dns-zones/" + (int)created["DnsZoneId"], new JObject { ["DnsZoneId"] = (int)created["DnsZoneId"], ["ZoneSettings"] = "" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("The ZoneSettings field is required.", answer["Errors"].Select(e => (string)e));
        }

        [Theory]
        [InlineData("\tIN\tA\t192.0.2.30")]
        [InlineData("bad.shop.example.\tIN\tA\t999.1.1")]
        public async Task A_record_without_a_name_or_with_a_bad_address_is_refused_and_the_zone_kept(string record)
        {
            int zoneId = (int)(await _server.Ok(HttpMethod.Post, "dns-zones", new JObject { ["DnsZoneName"] = "shop.example", ["ServerRoleId"] = _dnsRoleId, ["WebServerIp"] = "192.0.2.10" }))["DnsZoneId"];
            var records = (string)(await _server.Ok(HttpMethod.Get, "dns-zones/" + zoneId))["ZoneSettings"];

            var (status, answer) = await _server.Send(HttpMethod.Put, "dns-zones/" + zoneId, new JObject { ["DnsZoneId"] = zoneId, ["ZoneSettings"] = records + "\n" + record });

            Assert.Equal(HttpStatusCode.PreconditionFailed, status);
            Assert.StartsWith(Messages.Failure + " ", (string)answer);
            Assert.Equal(records, (string)(await _server.Ok(HttpMethod.Get, "dns-zones/" + zoneId))["ZoneSettings"]);
        }

        [Fact]
        public async Task A_zone_the_dns_server_holds_already_is_refused_and_not_stored()
        {
            _agent.CreateDnsZone(new DnsServerPDto { DnsZoneName = "taken.example" });

            var (status, answer) = await _server.Send(HttpMethod.Post, "dns-zones", new JObject { ["DnsZoneName"] = "taken.example", ["ServerRoleId"] = _dnsRoleId });

            Assert.Equal(HttpStatusCode.PreconditionFailed, status);
            Assert.Equal(Messages.DnsZoneExists, (string)answer);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""dnszone"""));
        }

        [Fact]
        public async Task A_resellers_name_servers_are_set_changed_and_deleted_and_set_once()
        {
            var added = await _server.Ok(HttpMethod.Post, "dns-zones/reseller-dns", new JObject { ["OwnerId"] = 12, ["PNameServer"] = "ns1.reseller.example", ["SNameServer"] = "ns2.reseller.example", ["EmailAddress"] = "dns@reseller.example" });
            Assert.Equal("ns1.reseller.example", (string)added["PNameServer"]);

            var (status, _) = await _server.Send(HttpMethod.Post, "dns-zones/reseller-dns", new JObject { ["OwnerId"] = 12, ["PNameServer"] = "a", ["SNameServer"] = "b" });
            Assert.Equal(HttpStatusCode.Conflict, status);

            await _server.Ok(HttpMethod.Put, "dns-zones/reseller-dns/12", new JObject { ["PNameServer"] = "ns1.reseller.example", ["SNameServer"] = "ns3.reseller.example", ["EmailAddress"] = "dns@reseller.example" });
            Assert.Equal("ns3.reseller.example", (string)(await _server.Ok(HttpMethod.Get, "dns-zones/reseller-dns/12"))["SNameServer"]);

            await _server.Ok(HttpMethod.Delete, "dns-zones/reseller-dns/12");
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""resellerdns"""));
        }
    }
}
