using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.AzureService;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Azure virtual machines through the in-memory server to PostgreSQL, made from an Azure template in the
    /// account of its server's Office 365 role (its Microsoft Azure settings), in the Azure stand-in.
    /// </summary>
    public class AzureVirtualMachinesTests : IDisposable
    {
        private readonly AzureServiceStandIn _azure = new AzureServiceStandIn("http://127.0.0.1:18598/", "brarenex", "brarenex", "brarenex", "sub-1",
            "eastus;westeurope", "Canonical:UbuntuServer:18.04-LTS:18.04.1");
        private readonly HostingServer _server = new HostingServer();

        public AzureVirtualMachinesTests()
        {
            _azure.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""cresourcevirtualmachine""; DELETE FROM ""virtualmachine"" WHERE ""providername"" = 'Azure'; DELETE FROM ""cloud_os_template""");
            _server.Dispose();
            _azure.Stop();
        }

        [Fact]
        public async Task A_machine_is_made_in_the_roles_network_once_by_name_listed_powered_resized_given_away_and_deleted()
        {
            int templateId = await Template("brarenex", "Canonical:UbuntuServer:18.04-LTS", true);
            int vmId = (int)(await _server.Ok(HttpMethod.Post, "azure/virtual-machines", Machine("web-01", templateId)))["VirtualMachineId"];
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Post, "azure/virtual-machines", Machine("web-01", templateId))).Status);
            Assert.Equal("running", _azure.PowerStateOf("web-01"));
            Assert.Contains(_azure.Resources.Keys, k => k.EndsWith("resourcegroups/rg-hosting/providers/Microsoft.Network/virtualNetworks/vnet-hosting"));
            var listed = (await _server.Ok(HttpMethod.Get, "azure/virtual-machines"))["VirtualMachines"].Single();
            Assert.Equal(new object[] { "web-01", vmId, "RUNNING", "web-01" }, new object[] { (string)listed["DisplayName"], (int)listed["VirtualMachineId"], (string)listed["VmStatus"], (string)listed["CloudId"] });

            await _server.Ok(HttpMethod.Put, "azure/virtual-machines/" + vmId + "/shutdown");
            Assert.Equal("stopped", _azure.PowerStateOf("web-01"));
            Assert.Equal("STOPPED", (string)(await _server.Ok(HttpMethod.Get, "azure/virtual-machines/" + vmId + "/state"))["Status"]);
            await _server.Ok(HttpMethod.Put, "azure/virtual-machines/" + vmId + "/start");
            Assert.Equal("RUNNING", HostingServer.Scalar<string>(@"SELECT ""vmstatus"" FROM ""virtualmachine"" WHERE ""virtualmachineid"" = " + vmId));

            var resized = Machine("web-01", templateId);
            resized["InstanceType"] = "Standard_D2s_v3";
            await _server.Ok(HttpMethod.Put, "azure/virtual-machines/" + vmId, resized);
            Assert.Equal("Standard_D2s_v3", (string)_azure.Resources.Single(r => r.Key.EndsWith("/web-01")).Value["properties"]["hardwareProfile"]["vmSize"]);
            Assert.Equal("ubuntu", (string)(await _server.Ok(HttpMethod.Get, "azure/virtual-machines/" + vmId))["OsAdminName"]);
            Assert.Equal(2, (int)(await _server.Ok(HttpMethod.Put, "azure/virtual-machines/" + vmId + "/transfer", new JObject { ["OwnerId"] = 2 }))["OwnerId"]);
            await _server.Ok(HttpMethod.Delete, "azure/virtual-machines/" + vmId);
            Assert.Null(_azure.PowerStateOf("web-01"));
            Assert.DoesNotContain((await _server.Ok(HttpMethod.Get, "virtualization/virtual-machines?DisplayName=web-01&ExactNameMatch=true"))["VirtualMachines"], v => (int)v["VirtualMachineId"] == vmId);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Put, "azure/virtual-machines/" + vmId + "/start")).Status);
        }

        [Fact]
        public async Task A_refused_secret_or_an_image_azure_does_not_offer_makes_no_machine()
        {
            var refused = await _server.Send(HttpMethod.Post, "azure/virtual-machines", Machine("web-02", await Template("wrong", "Canonical:UbuntuServer:18.04-LTS")));
            Assert.Equal(HttpStatusCode.BadRequest, refused.Status);
            Assert.Equal("azure-vm-cloud-access-invalid", (string)refused.Body["Error"]["ErrorMessage"]);

            var badImage = await _server.Send(HttpMethod.Post, "azure/virtual-machines", Machine("web-03", await Template("brarenex", "Canonical:UbuntuServer:16.04-LTS")));
            Assert.Equal(HttpStatusCode.BadRequest, badImage.Status);
            Assert.Contains("PlatformImageNotFound", (string)badImage.Body["Error"]["ErrorMessage"]);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""cresourcevirtualmachine"""));
        }

        /// <summary>
        /// An Azure template of the image in eastus, on the server's Office 365 role holding the account of this secret
        /// (named by the server and the role's kind, as the panel's form names it, when byKind).
        /// </summary>
        private async Task<int> Template(string secret, string image, bool byKind = false)
        {
            var azure = new MicrosoftAzure { AzureAdminName = "brarenex", AzureAdminPassword = secret, AzureSubscriptionId = "sub-1", AzureNetworkResourceGroup = "rg-hosting",
                AzureVirtualNetworkName = "vnet-hosting", AzureSubnetName = "default", AzureLocation = "eastus" };
            int roleId = _server.AddRole(11, new Office365ServerRole { SelectedOffice365ServerType = "azure", MicrosoftAzureSettings = azure, AzureTenantId = "brarenex" });
            var template = new JObject { ["DisplayName"] = "Ubuntu", ["AdminName"] = "ubuntu", ["IaasRefId"] = image, ["Location"] = "eastus", ["ServerId"] = _server.ServerId, ["ServerRoleId"] = byKind ? 0 : roleId, ["RoleId"] = 11 };
            return (int)(await _server.Ok(HttpMethod.Post, "msazure/os-templates", template))["CloudOsTemplateId"];
        }

        private static JObject Machine(string name, int templateId)
        {
            return new JObject { ["DisplayName"] = name, ["OsTemplateId"] = templateId, ["ProviderId"] = 1, ["ResourceComponentPropId"] = 1, ["InstanceType"] = "Standard_B1s" };
        }
    }
}
