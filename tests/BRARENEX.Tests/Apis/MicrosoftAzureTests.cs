using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.AzureService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The back end's msazure routes through the in-memory server to MicrosoftAzureTransaction and
    /// AzureOperation, against the Azure stand-in: an account checked, the regions listed, an image looked for.
    /// </summary>
    public class MicrosoftAzureTests : IDisposable
    {
        private readonly AzureServiceStandIn _azure = new AzureServiceStandIn("http://127.0.0.1:18598/", "brarenex", "brarenex", "brarenex", "sub-1",
            "eastus;westeurope", "Canonical:UbuntuServer:18.04-LTS:18.04.1");
        private readonly HostingServer _server = new HostingServer();

        public MicrosoftAzureTests()
        {
            _azure.Start();
        }

        public void Dispose()
        {
            _server.Dispose();
            _azure.Stop();
        }

        [Fact]
        public async Task An_account_is_taken_and_a_wrong_secret_refused_and_the_regions_are_listed()
        {
            var account = new JObject { ["UserName"] = "brarenex", ["Password"] = "brarenex", ["TenantId"] = "brarenex", ["Action"] = "check" };
            var details = await _server.Ok(HttpMethod.Post, "msazure/details", account);
            Assert.Equal("Success", (string)details["Status"]);
            Assert.Equal("check", (string)details["Action"]);
            account["Password"] = "wrong";
            Assert.Equal("Failure", (string)(await _server.Ok(HttpMethod.Post, "msazure/details", account))["Status"]);

            Assert.Equal(new[] { "eastus", "westeurope" }, (await _server.Ok(HttpMethod.Get, "msazure/regions"))["Regions"].Select(r => (string)r).ToArray());
        }

        [Fact]
        public async Task An_offered_image_is_found_and_an_unknown_version_or_sku_is_not()
        {
            var template = new JObject { ["UserName"] = "brarenex", ["Password"] = "brarenex", ["TenantId"] = "brarenex", ["MachineImageReference"] = "Canonical:UbuntuServer:18.04-LTS" };
            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Post, "msazure/1/ostemplate/details", template))["Status"]);
            template["MachineImageReference"] = "Canonical:UbuntuServer:18.04-LTS:99.0";
            Assert.Equal("Failure", (string)(await _server.Ok(HttpMethod.Post, "msazure/1/ostemplate/details", template))["Status"]);
            template["MachineImageReference"] = "Canonical:UbuntuServer:16.04-LTS";
            Assert.Equal("Failure", (string)(await _server.Ok(HttpMethod.Post, "msazure/1/ostemplate/details", template))["Status"]);
        }
    }
}
