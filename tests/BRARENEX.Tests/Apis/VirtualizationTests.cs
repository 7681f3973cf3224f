using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using Autofac;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.VirtualizationServerService;
using BRARENEX.Stubs.VirtualizationAgent;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Helper.Virtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using Moq;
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
        private readonly VirtualizationAgentStandIn _agent = new VirtualizationAgentStandIn();
        private readonly HostingServer _server;

        public VirtualizationTests()
        {
            _server = new HostingServer((typeof(IVirtualizationServerService), _agent, ServicePathConstants.VirtualizationServerEndpointService));
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""ipaddress""; DELETE FROM ""vlan""; DELETE FROM ""vmostemplate""; DELETE FROM ""snapshots""; DELETE FROM ""virtualmachine""; DELETE FROM ""soldplan"" WHERE ""planid"" = 9180; DELETE FROM ""planresource"" WHERE ""planid"" = 9180");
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
        public async Task An_address_asked_internal_and_not_external_joins_the_private_pool()
        {
            var added = await _server.Ok(HttpMethod.Post, "virtualization/ip-addresses", new JObject
            {
                ["ServerId"] = _server.ServerId, ["IpAddress"] = "10.1.2.4", ["SubnetMask"] = "255.255.255.0", ["Gateway"] = "10.1.2.1",
                ["External"] = false, ["Internal"] = true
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

        [Fact]
        public async Task An_os_template_is_added_read_changed_listed_and_deleted()
        {
            var template = new JObject
            {
                ["DisplayName"] = "Windows 2019", ["VhdPath"] = @"D:\templates\w2019.vhdx", ["AdminName"] = "Administrator", ["OsAdminPassword"] = "Secret-1", ["ServerId"] = _server.ServerId,
                ["IsWindows"] = true, ["TemplateSize"] = 40, ["IsDynamicMemoryEnabled"] = false, ["ResizingSupported"] = true
            };
            int templateId = (int)(await _server.Ok(HttpMethod.Post, "virtualization/os-templates", template))["OsTemplateId"];
            var details = await _server.Ok(HttpMethod.Get, "virtualization/os-templates/" + templateId);
            Assert.Equal("Windows 2019", (string)details["DisplayName"]);
            Assert.True((bool)details["ResizingSupported"]);
            Assert.False((bool)details["SshEnabled"]);

            template["DisplayName"] = "Windows 2019 DC";
            await _server.Ok(HttpMethod.Put, "virtualization/os-templates/" + templateId, template);
            var listed = await _server.Ok(HttpMethod.Get, "virtualization/os-templates?ServerId=" + _server.ServerId);
            Assert.Equal(new[] { "Windows 2019 DC" }, listed["OsTemplates"].Select(t => (string)t["DisplayName"]).ToArray());

            await _server.Ok(HttpMethod.Delete, "virtualization/os-templates/" + templateId);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "virtualization/os-templates/" + templateId)).Status);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Put, "virtualization/os-templates/" + templateId, template)).Status);
        }

        [Fact]
        public async Task The_hypervisor_is_probed_for_its_connection_switches_and_data_stores()
        {
            await _server.Ok(HttpMethod.Post, "virtualization-server/Connect", new JObject { ["ServerIp"] = "127.0.0.1" });
            var switches = await _server.Ok(HttpMethod.Get, "virtualization-server/virtual-switches?ServerIp=127.0.0.1");
            Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Select(n => n.Name).OrderBy(n => n), switches["VirtualSwitches"].Select(w => (string)w["Name"]).OrderBy(n => n));
            var stores = await _server.Ok(HttpMethod.Get, "virtualization-server/data-stores?ServerIp=127.0.0.1");
            Assert.Contains("/", stores["DataStores"].Select(d => (string)d["Name"]));
        }

        /// <summary>
        /// A virtual machine of the server's agent made from a template, with the first free public
        /// address of the pool; the next one finds the pool empty; deleting the first gives the
        /// address back.
        /// </summary>
        [Fact]
        public void A_machine_takes_an_address_from_the_pool_and_gives_it_back_when_deleted()
        {
            int templateId = HostingServer.Scalar<int>(@"INSERT INTO ""vmostemplate"" (""displayname"", ""vhdpath"", ""serverid"") VALUES ('Debian', 'D:\debian.vhdx', " + _server.ServerId + @") RETURNING ""vmostemplateid""");
            HostingServer.Sql(@"INSERT INTO ""ipaddress"" (""ipaddress"", ""iptype"", ""serverid"") VALUES ('10.0.0.5', 'Public', " + _server.ServerId + @");
                INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9180, ""resourceid"", 1 FROM ""resource"" WHERE ""systemname"" = 'StaticIPv4';
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9180, 5, 1, 1)");
            var transaction = new VirtualizationServerTransaction();
            var first = transaction.AddVirtualMachine(new AddVmDto { ServerId = _server.ServerId, OwnerId = 5, DisplayName = "web1", OsTemplateId = templateId, RamSize = 2048, CpuCores = 2, HardDriveSize = 40, IsAssignPublicIPAddress = true }, null, true, false);
            Assert.True(first.IsSuccess, first.Message);
            var machine = _agent.MachineOf("web1");
            Assert.Equal(new[] { "10.0.0.5" }, machine.IpAddresses.Select(a => a.IpAddress).ToArray());
            Assert.Equal("web1", HostingServer.Scalar<string>(@"SELECT ""virtualmachinename"" FROM ""ipaddress"""));

            // the plan's one address is held: a second machine of the owner is refused before the agent makes it; a host's waits on the pool
            var overQuota = transaction.AddVirtualMachine(new AddVmDto { ServerId = _server.ServerId, OwnerId = 5, DisplayName = "web3", OsTemplateId = templateId }, null, true, false);
            Assert.Equal(HttpStatusCode.PreconditionFailed.ToString() + " " + Messages.QuotaLimitReach, overQuota.HttpStatus + " " + overQuota.Message);
            var second = transaction.AddVirtualMachine(new AddVmDto { ServerId = _server.ServerId, OwnerId = 1, DisplayName = "web2", OsTemplateId = templateId, IsAssignPublicIPAddress = true }, null, true, false);
            Assert.False(second.IsSuccess);
            Assert.Equal(HttpStatusCode.PreconditionFailed, second.HttpStatus);
            Assert.Null(_agent.MachineOf("web2") ?? _agent.MachineOf("web3"));
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""virtualmachine"""));

            Assert.True(transaction.DeleteVirtualMachine(null, new VirtualMachineDto { VirtualMachineId = first.VirtualMachineId }).IsSuccess);
            Assert.Null(_agent.MachineOf("web1"));
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT ""virtualmachineid"" FROM ""ipaddress"""));
        }

        [Fact]
        public async Task A_machine_is_made_listed_shut_down_and_deleted_through_its_routes_and_an_unknown_or_nameless_one_is_refused()
        {
            int templateId = HostingServer.Scalar<int>(@"INSERT INTO ""vmostemplate"" (""displayname"", ""vhdpath"", ""serverid"") VALUES ('Debian', 'D:\debian.vhdx', " + _server.ServerId + @") RETURNING ""vmostemplateid""");
            var vm = new JObject { ["ServerId"] = _server.ServerId, ["OsTemplateId"] = templateId, ["OsAdminPassword"] = "Secret-1", ["RamSize"] = 1024 };
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "virtualization/virtual-machines", vm)).Status);
            vm["DisplayName"] = "app1";
            int vmId = (int)(await _server.Ok(HttpMethod.Post, "virtualization/virtual-machines", vm))["VirtualMachineId"];
            Assert.Equal(new[] { "app1 admin Hosting" }, (await _server.Ok(HttpMethod.Get, "virtualization/virtual-machines?DisplayName=app"))["VirtualMachines"].Select(v => v["DisplayName"] + " " + v["OwnerName"] + " " + v["ServerName"]).ToArray());

            await _server.Ok(HttpMethod.Put, "virtualization/virtual-machines/" + vmId + "/shutdown");
            Assert.Equal(VirtualizationAgentStandIn.Off, _agent.MachineOf("app1").State);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Put, "virtualization/virtual-machines/" + (vmId + 1) + "/start")).Status);

            Assert.Equal("admin", (string)(await _server.Ok(HttpMethod.Get, "virtualization/virtual-machines/" + vmId))["OwnerName"]);
            await _server.Ok(HttpMethod.Delete, "virtualization/virtual-machines/" + vmId);
            Assert.Null(_agent.MachineOf("app1"));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "virtualization/virtual-machines/" + vmId)).Status);
        }

        /// <summary>
        /// A second machine of a name the server has is refused before it is stored; the pool's address
        /// chosen for a machine is the one it is given, not the pool's first free one.
        /// </summary>
        [Fact]
        public async Task A_machine_of_a_name_taken_is_refused_and_the_address_chosen_is_the_one_given()
        {
            int templateId = HostingServer.Scalar<int>(@"INSERT INTO ""vmostemplate"" (""displayname"", ""vhdpath"", ""serverid"") VALUES ('Debian', 'D:\debian.vhdx', " + _server.ServerId + @") RETURNING ""vmostemplateid""");
            var vm = new JObject { ["ServerId"] = _server.ServerId, ["OsTemplateId"] = templateId, ["OsAdminPassword"] = "Secret-1", ["RamSize"] = 1024, ["DisplayName"] = "app3" };
            int vmId = (int)(await _server.Ok(HttpMethod.Post, "virtualization/virtual-machines", vm))["VirtualMachineId"];
            var (status, answer) = await _server.Send(HttpMethod.Post, "virtualization/virtual-machines", vm);
            Assert.Equal(HttpStatusCode.Conflict + " " + Messages.VirtualMachineExists, status + " " + answer["ErrorDesc"]);
            Assert.Equal(1, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""virtualmachine"""));

            int chosen = HostingServer.Scalar<int>(@"WITH added AS (INSERT INTO ""ipaddress"" (""ipaddress"", ""iptype"", ""serverid"") VALUES ('10.0.0.6', 'Public', " + _server.ServerId + @"), ('10.0.0.7', 'Public', " + _server.ServerId + @") RETURNING ""ipaddressid"") SELECT max(""ipaddressid"") FROM added");
            await _server.Ok(HttpMethod.Put, "virtualization/virtual-machines/" + vmId + "/ip-addresses", new JObject { ["NoOfPublicIpAddresses"] = 1, ["IpAddressList"] = new JArray(chosen) });
            Assert.Equal("10.0.0.7", HostingServer.Scalar<string>(@"SELECT ""ipaddress"" FROM ""ipaddress"" WHERE ""virtualmachineid"" = " + vmId));
            Assert.Equal(new[] { "10.0.0.7" }, _agent.MachineOf("app3").IpAddresses.Select(a => a.IpAddress).ToArray());
        }

        [Fact]
        public async Task A_machine_is_renamed_resized_put_on_vlans_and_handed_to_another_owner_and_an_unknown_one_is_not_found()
        {
            int templateId = HostingServer.Scalar<int>(@"INSERT INTO ""vmostemplate"" (""displayname"", ""vhdpath"", ""serverid"") VALUES ('Debian', 'D:\debian.vhdx', " + _server.ServerId + @") RETURNING ""vmostemplateid""");
            var vm = new JObject { ["ServerId"] = _server.ServerId, ["OsTemplateId"] = templateId, ["OsAdminPassword"] = "Secret-1", ["RamSize"] = 1024, ["DisplayName"] = "app2" };
            string route = "virtualization/virtual-machines/" + (int)(await _server.Ok(HttpMethod.Post, "virtualization/virtual-machines", vm))["VirtualMachineId"];
            await _server.Ok(HttpMethod.Put, route, new JObject { ["DisplayName"] = "app2b", ["RamSize"] = 2048, ["CpuCores"] = 2, ["HardDriveSize"] = 40 });
            await _server.Ok(HttpMethod.Put, route + "/vlan", new JObject { ["PublicVLanId"] = 120, ["PrivateVLanId"] = 220 });
            await _server.Ok(HttpMethod.Put, route + "/transfer", new JObject { ["OwnerId"] = 7 });
            Assert.Equal("app2b 2048 120 220 7", HostingServer.Scalar<string>(@"SELECT concat_ws(' ', ""displayname"", ""ramsize"", ""publicvlanid"", ""privatevlanid"", ""ownerid"") FROM ""virtualmachine"""));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Put, route + "9/transfer", new JObject { ["OwnerId"] = 7 })).Status);
        }

        [Fact]
        public async Task With_the_real_rights_a_customer_is_given_its_own_machines_and_refused_another_customers()
        {
            SupportApi.AddCustomers();
            try
            {
                int own = HostingServer.Scalar<int>(@"INSERT INTO ""virtualmachine"" (""displayname"", ""ownerid"", ""serverid"") VALUES ('own1', " + SupportApi.CustomerId + ", " + _server.ServerId + @") RETURNING ""virtualmachineid""");
                int other = HostingServer.Scalar<int>(@"INSERT INTO ""virtualmachine"" (""displayname"", ""ownerid"", ""serverid"") VALUES ('other1', " + SupportApi.StrangerId + ", " + _server.ServerId + @") RETURNING ""virtualmachineid""");
                // the tokens as SupportApi's; the users and the rights over them as the back end has them
                var tokens = new Mock<ITokenTransaction>();
                tokens.Setup(t => t.ValidateToken("customer-token", It.IsAny<string>())).Returns(SupportApi.User(SupportApi.CustomerId));
                using (var server = new ApiServer(builder =>
                {
                    builder.RegisterInstance(tokens.Object).As<ITokenTransaction>();
                    builder.RegisterInstance(new Mock<IAuditLogTransaction>().Object).As<IAuditLogTransaction>();
                }))
                {
                    Assert.Equal(new[] { "own1" }, (await server.Send(HttpMethod.Get, "virtualization/virtual-machines", SupportApi.Customer))["VirtualMachines"].Select(v => (string)v["DisplayName"]).ToArray());
                    await server.Send(HttpMethod.Get, "virtualization/virtual-machines?OwnerId=" + SupportApi.StrangerId, SupportApi.Customer, expected: HttpStatusCode.Unauthorized);
                    Assert.Equal("own1", (string)(await server.Send(HttpMethod.Get, "virtualization/virtual-machines/" + own, SupportApi.Customer))["DisplayName"]);
                    await server.Send(HttpMethod.Get, "virtualization/virtual-machines/" + other, SupportApi.Customer, expected: HttpStatusCode.Unauthorized);
                }
            }
            finally
            {
                SupportApi.RemoveCustomers();
            }
        }

        [Fact]
        public async Task A_machine_the_server_runs_already_is_imported_by_its_guid_and_an_unknown_guid_is_not_found()
        {
            _agent.CreateVirtualMachine(new VirtualMachinePDto { Name = "legacy1", RamSize = 2048, CpuCores = 2, HardDriveSize = 40 });
            string guid = _agent.MachineOf("legacy1").Settings.VirtualMachineGuid;
            var machine = new JObject { ["ServerId"] = _server.ServerId, ["VirtualMachineGuid"] = guid, ["DisplayName"] = "legacy1b", ["OsAdminName"] = "Administrator", ["OsAdminPassword"] = "Secret-1" };
            await _server.Ok(HttpMethod.Post, "virtualization/virtual-machines/importvm", machine);
            Assert.Equal("legacy1b 2048 2 40 " + guid, HostingServer.Scalar<string>(@"SELECT concat_ws(' ', ""displayname"", ""ramsize"", ""cpucores"", ""harddrivesize"", ""virtualmachineguid"") FROM ""virtualmachine"""));
            machine["VirtualMachineGuid"] = "no-such-guid";
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Post, "virtualization/virtual-machines/importvm", machine)).Status);
        }

        [Fact]
        public void A_machine_is_powered_resized_and_taken_back_to_its_snapshot()
        {
            int templateId = HostingServer.Scalar<int>(@"INSERT INTO ""vmostemplate"" (""displayname"", ""vhdpath"", ""serverid"") VALUES ('Debian', 'D:\debian.vhdx', " + _server.ServerId + @") RETURNING ""vmostemplateid""");
            var transaction = new VirtualizationServerTransaction();
            int vmId = transaction.AddVirtualMachine(new AddVmDto { ServerId = _server.ServerId, OwnerId = 1, DisplayName = "db1", OsTemplateId = templateId, RamSize = 1024, CpuCores = 1, HardDriveSize = 20 }, null, true, false).VirtualMachineId;
            var vm = new VirtualMachineDto { VirtualMachineId = vmId };

            Assert.True(transaction.ShutDownVirtualMachine(null, vm).IsSuccess);
            Assert.Equal(VirtualizationAgentStandIn.Off, _agent.MachineOf("db1").State);
            Assert.Equal("Off", HostingServer.Scalar<string>(@"SELECT ""vmstatus"" FROM ""virtualmachine"""));
            // only a running machine restarts: the agent's refusal is the answer
            Assert.False(transaction.RestartVirtualMachine(null, vm).IsSuccess);
            Assert.True(transaction.StartVirtualMachine(null, vm).IsSuccess);

            var snapshot = transaction.TakeSnapShot(new SnapShotDetailDto { VirtualMachineId = vmId, SnapShotName = "before" });
            Assert.True(transaction.UpdateVirtualMachine(null, new UpdateVmDto { VirtualMachineId = vmId, RamSize = 4096, CpuCores = 4, HardDriveSize = 60 }).IsSuccess);
            Assert.Equal(4096, _agent.MachineOf("db1").Settings.RamSize);
            Assert.False(transaction.UpdateVirtualMachine(null, new UpdateVmDto { VirtualMachineId = vmId, RamSize = 4096, CpuCores = 4, HardDriveSize = 10 }).IsSuccess);

            Assert.True(transaction.ApplySnapShot(new SnapShotDetailDto { VirtualMachineId = vmId, SnapShotId = snapshot.SnapShotId }).IsSuccess);
            Assert.Equal(1024, _agent.MachineOf("db1").Settings.RamSize);
            Assert.Equal(1024, HostingServer.Scalar<int>(@"SELECT ""ramsize"" FROM ""virtualmachine"""));
            Assert.True(transaction.DeleteSnapShot(vmId, snapshot.SnapShotId, 1).IsSuccess);
            Assert.Empty(_agent.MachineOf("db1").Snapshots);
            Assert.Empty(transaction.ListSnapShots(vmId).SnapShotList);
        }

        [Fact]
        public void The_hyperv_helper_puts_a_template_under_the_roles_root_path_and_reads_its_disk_back_as_dynamic()
        {
            _server.AddRole(7, new VirtualizationServerRole { VirtualMachineRootPath = @"D:\VMs", AdministratorLogin = "administrator", AdministratorPassword = "Secret-1", ExternalNetworkName = "external", PreferredDns = "10.0.0.2" });
            var hyperV = (HyperV)VirtualizationFactory.CreateVirtulizationServerObject(new EndpointsTransaction(), "hyperv");
            string targetPath = null;

            var imported = hyperV.ImportOsTemplate(new VirtualMachinePDto { VirtualServerId = _server.ServerId, VmOSTemplateImageFileName = "w2019.vhdx", HardDriveSize = 40 },
                new VirtualMachineDto { Name = "web01", VirtualMachineId = 3 }, hyperV.GetVirtualizationEndpoint(_server.ServerId), ref targetPath);

            Assert.True(imported.IsSuccess);
            Assert.Equal(@"D:\VMs\web01\w2019.vhdx", targetPath);
            var disk = hyperV.GetVhdDetails(new VirtualMachinePDto { VirtualServerId = _server.ServerId, VirtualHardDrivePath = targetPath });
            Assert.Equal("Dynamic", disk.Type);
            Assert.Equal(40L * 1024 * 1024 * 1024, disk.MaxInternalSize);
            // a server the panel does not have: no agent
            Assert.Null(hyperV.GetVirtualizationEndpoint(_server.ServerId + 1000));
        }
    }
}
