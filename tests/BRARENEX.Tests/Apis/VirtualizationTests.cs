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
    /// The virtualization routes through the in-memory server to PostgreSQL: the IP pools of a
    /// virtualization server, the VLANs and their users, the OS templates.
    /// </summary>
    public class VirtualizationTests : IDisposable
    {
        private readonly HostingServer _server = new HostingServer();

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""ipaddress""; DELETE FROM ""vlan""; DELETE FROM ""vmostemplate""");
            _server.Dispose();
        }

        [Fact]
        public async Task An_address_joins_the_servers_public_pool_is_listed_by_its_type_and_leaves_the_pool_when_deleted()
        {
            var added = await _server.Ok(HttpMethod.Post, "virtualization/ip-addresses", new JObject
            {
                ["ServerId"] = _server.ServerId, ["IpAddress"] = "10.1.2.3", ["SubnetMask"] = "255.255.255.0", ["Gateway"] = "10.1.2.1"
            });
            int ipAddressId = (int)added["IpAddressId"];
            Assert.Equal("Public", (string)added["IpType"]);

            var publicPool = await _server.Ok(HttpMethod.Get, "virtualization/ip-addresses?IpType=Public&ServerId=" + _server.ServerId);
            Assert.Equal(new[] { "10.1.2.3" }, publicPool["IpAddresses"].Select(a => (string)a["IpAddress"]).ToArray());
            Assert.Empty((await _server.Ok(HttpMethod.Get, "virtualization/ip-addresses?IpType=Private"))["IpAddresses"]);

            await _server.Ok(HttpMethod.Delete, "virtualization/ip-addresses/" + ipAddressId);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "virtualization/ip-addresses?IpType=Public"))["IpAddresses"]);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT ""isdeleted"" FROM ""ipaddress"" WHERE ""ipaddressid"" = " + ipAddressId));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "virtualization/ip-addresses/" + ipAddressId)).Status);
        }

        [Fact]
        public async Task A_public_address_that_is_no_address_is_refused_and_not_stored_while_the_internal_network_takes_it_as_given()
        {
            var (status, answer) = await _server.Send(HttpMethod.Post, "virtualization/ip-addresses", new JObject
            {
                ["ServerId"] = _server.ServerId, ["IpAddress"] = "10.1.2.300", ["SubnetMask"] = "255.255.255.0", ["Gateway"] = "10.1.2.1"
            });
            Assert.Equal(HttpStatusCode.NotFound, status);
            Assert.Equal("The IP address is not valid.", (string)answer["Message"]);
            Assert.Equal(0L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""ipaddress"""));

            var added = await _server.Ok(HttpMethod.Post, "virtualization/ip-addresses", new JObject
            {
                ["ServerId"] = _server.ServerId, ["IpAddress"] = "vm-net-1", ["SubnetMask"] = "255.255.255.0", ["Gateway"] = "10.1.2.1",
                ["External"] = true, ["Internal"] = true
            });
            Assert.Equal("Private", (string)added["IpType"]);
        }

        [Fact]
        public async Task A_vlan_is_added_renamed_given_to_a_user_taken_back_and_deleted()
        {
            int vlanId = (int)(await _server.Ok(HttpMethod.Post, "virtualization/vlans", new JObject { ["VLANName"] = "backend", ["NetworkId"] = "100", ["VLANTypeId"] = 1 }))["VLANId"];
            await _server.Ok(HttpMethod.Put, "virtualization/vlans/" + vlanId, new JObject { ["VLANName"] = "backend-2", ["NetworkId"] = "101", ["VLANTypeId"] = 1 });
            var details = await _server.Ok(HttpMethod.Get, "virtualization/vlans/" + vlanId);
            Assert.Equal("backend-2", (string)details["VLANName"]);
            Assert.Equal("101", (string)details["NetworkId"]);

            await _server.Ok(HttpMethod.Put, "virtualization/vlans/user/5", new JObject { ["PrivateVLANList"] = new JArray(vlanId) });
            Assert.Equal(5, HostingServer.Scalar<int>(@"SELECT ""userid"" FROM ""vlan"" WHERE ""vlanid"" = " + vlanId));
            // a VLAN that is not there: nothing is given
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Put, "virtualization/vlans/user/6", new JObject { ["PublicVLANList"] = new JArray(vlanId, vlanId + 1) })).Status);
            Assert.Equal(5, HostingServer.Scalar<int>(@"SELECT ""userid"" FROM ""vlan"" WHERE ""vlanid"" = " + vlanId));

            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Delete, "virtualization/vlans/" + vlanId + "/user/6")).Status);
            await _server.Ok(HttpMethod.Delete, "virtualization/vlans/" + vlanId + "/user/5");
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""userid"" FROM ""vlan"" WHERE ""vlanid"" = " + vlanId));

            await _server.Ok(HttpMethod.Delete, "virtualization/vlans/" + vlanId);
            Assert.Empty((await _server.Ok(HttpMethod.Get, "virtualization/vlans"))["VLANList"]);
        }
    }
}
