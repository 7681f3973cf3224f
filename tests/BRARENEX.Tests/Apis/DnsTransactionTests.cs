using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Autofac;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.Provisioning.Endpoints.DnsServerService;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Stubs.DnsAgent;
using BRARENEX.Workflow.Apis.Models.Dns;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// DnsTransaction against PostgreSQL and the DNS agent stand-in hosted on 127.0.0.1, reached
    /// through EndpointsTransaction as the registered server's Windows DNS endpoint.
    /// </summary>
    public class DnsTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        private readonly DnsAgentStandIn _agent = new DnsAgentStandIn();
        private readonly ServiceHost _host;
        private readonly ApiServer _server;
        private readonly ServerRoleDto _dnsRole;

        public DnsTransactionTests()
        {
            int port = FreePort();
            _host = new ServiceHost(_agent, new Uri("http://127.0.0.1:" + port));
            _host.AddServiceEndpoint(typeof(IDnsServerService), BindingHelper.GetBinding(), "http://127.0.0.1:" + port + ServicePathConstants.DnsServerEndpointService);
            _host.Open();

            var servers = new Mock<IServersTransaction>();
            servers.Setup(s => s.GetServerDetails(7, It.IsAny<bool>()))
                .Returns(new ServerDto { ServerId = 7, ServerIp = "127.0.0.1", Port = port.ToString(), Protocol = "http", Platform = "Windows" });
            _server = new ApiServer(builder => builder.RegisterInstance(servers.Object).As<IServersTransaction>());
            _dnsRole = new ServerRoleDto { ServerId = 7, ServerRoleId = 70, ServerIp = "127.0.0.1", DisplayName = "dns-1", DnsRoleSettings = new DnsServerRole { NameServer1 = "ns1.panel.example", NameServer2 = "ns2.panel.example", Ttl = 3600 } };
            Sql(@"DELETE FROM ""dnszone""; DELETE FROM ""resellerdns""");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""dnszone""; DELETE FROM ""resellerdns""");
            _server.Dispose();
            _host.Close();
        }

        [Fact]
        public void A_zone_is_created_on_the_dns_server_its_records_replaced_and_it_is_deleted()
        {
            var transaction = new DnsTransaction();

            var added = transaction.AddDnsZone(new DnsZoneDto { DnsZoneName = "Shop.Example", OwnerId = 5, WebServerIp = "192.0.2.10" }, _dnsRole, null, null, null);

            Assert.True(added.IsSuccess, added.Message);
            Assert.Equal("shop.example", Scalar<string>(@"SELECT ""dnszonename"" FROM ""dnszone"" WHERE ""dnszoneid"" = " + added.DnsZoneId).ToLower());
            var zoneText = transaction.GetDNsZoneFile(5, "shop.example", _dnsRole).ZoneSettings;
            Assert.Contains("shop.example.\tIN\tNS\tns1.panel.example.", zoneText);
            Assert.Contains("www.shop.example.\tIN\tA\t192.0.2.10", zoneText);

            var zone = transaction.GetDnsZoneDetails(added.DnsZoneId);
            var updated = transaction.UpdateDnsZone(zone, new UpdateDnsZoneDto { DnsZoneId = zone.DnsZoneId, ZoneSettings = zoneText + "\nftp.shop.example.\tIN\tA\t192.0.2.11", SaveReload = true }, _dnsRole);

            Assert.True(updated.IsSuccess, updated.Message);
            Assert.Contains("ftp.shop.example.\tIN\tA\t192.0.2.11", _agent.GetDnsZone(new DnsServerPDto { DnsZoneName = "shop.example" }).ResourceRecords.Select(r => r.RecordText));

            var deleted = transaction.DeleteDnsZone(1, zone, _dnsRole, null, null, null);

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Equal("False", _agent.DnsZoneExists(new DnsServerPDto { DnsZoneName = "shop.example" }).ResultText);
            Assert.Equal(0L, Scalar<long>(@"SELECT count(*) FROM ""dnszone"""));
        }

        [Fact]
        public void A_zone_the_dns_server_holds_already_is_refused_and_not_stored()
        {
            _agent.CreateDnsZone(new DnsServerPDto { DnsZoneName = "taken.example" });

            var added = new DnsTransaction().AddDnsZone(new DnsZoneDto { DnsZoneName = "taken.example", OwnerId = 5 }, _dnsRole, null, null, null);

            Assert.False(added.IsSuccess);
            Assert.Equal(Messages.DnsZoneExists, added.Message);
            Assert.Equal(0L, Scalar<long>(@"SELECT count(*) FROM ""dnszone"""));
        }

        [Fact]
        public void Reseller_name_servers_are_stored_for_their_owner_changed_and_deleted()
        {
            var transaction = new DnsTransaction();

            var added = transaction.AddResellerNsSettings(new ResellerDnsDto { OwnerId = 12, PNameServer = "ns1.reseller.example", SNameServer = "ns2.reseller.example", EmailAddress = "dns@reseller.example" });
            transaction.UpdateResellerNsSettings(new ResellerDnsDto { OwnerId = 12, PNameServer = "ns1.reseller.example", SNameServer = "ns3.reseller.example", EmailAddress = "dns@reseller.example" });
            var read = transaction.GetResellerNsSettings(12);

            Assert.True(added.ResellerDnsId > 0);
            Assert.Equal(added.ResellerDnsId, read.ResellerDnsId);
            Assert.Equal("ns3.reseller.example", read.SNameServer);
            Assert.Null(transaction.GetResellerNsSettings(13));
            Assert.False(transaction.DeleteResellerNsSettings(1, 13).IsSuccess);
            Assert.True(transaction.DeleteResellerNsSettings(1, 12).IsSuccess);
            Assert.Null(transaction.GetResellerNsSettings(12));
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        private static T Scalar<T>(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    return (T)command.ExecuteScalar();
                }
            }
        }
    }
}
