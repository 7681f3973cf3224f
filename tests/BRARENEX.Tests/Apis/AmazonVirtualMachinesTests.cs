using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.EC2Service;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Amazon virtual machines through the in-memory server to PostgreSQL, made from an AMI template
    /// in the account of its server's Amazon role, in the EC2 stand-in.
    /// </summary>
    public class AmazonVirtualMachinesTests : IDisposable
    {
        private readonly EC2ServiceStandIn _ec2 = new EC2ServiceStandIn("http://127.0.0.1:18599/");
        private readonly HostingServer _server = new HostingServer();

        public AmazonVirtualMachinesTests()
        {
            _ec2.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""snapshots""; DELETE FROM ""cresourcevirtualmachine""; DELETE FROM ""virtualmachine"" WHERE ""providername"" = 'Amazon'; DELETE FROM ""cloud_os_template""; DELETE FROM ""email""");
            _server.Dispose();
            _ec2.Stop();
        }

        [Fact]
        public async Task A_machine_is_made_from_an_ami_listed_powered_and_deleted_in_its_roles_account()
        {
            // named by its server and role, as the panel's form names it
            int templateId = await Template("brarenex", "ami-0abc1234", true);
            var made = await _server.Ok(HttpMethod.Post, "amazon/virtual-machines", Machine("web-01", templateId));
            int vmId = (int)made["VirtualMachineId"];
            string instanceId = (string)made["CloudId"];
            Assert.Equal("pending", _ec2.StateOf(instanceId));
            Assert.False(string.IsNullOrEmpty((string)made["VmPassword"]));

            var listed = (await _server.Ok(HttpMethod.Get, "amazon/virtual-machines"))["VirtualMachines"].Single();
            Assert.Equal(new object[] { "web-01", vmId, instanceId, "PENDING" }, new object[] { (string)listed["DisplayName"], (int)listed["VirtualMachineId"], (string)listed["CloudId"], (string)listed["VmStatus"] });
            // its template's name and its role's region, which the panel shows, and its resource, which its edit form posts
            Assert.Equal(new object[] { "Windows ami-0abc1234", "us-east-1", true }, new object[] { (string)listed["OsTemplate"], (string)listed["Region"], (int)listed["CResourceId"] > 0 });

            Assert.Equal("RUNNING", (string)(await _server.Ok(HttpMethod.Get, "amazon/virtual-machines/" + vmId + "/state"))["Status"]);
            Assert.Equal((string)made["VmPassword"], (string)(await _server.Ok(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/fetchpassword", new JObject { ["FileContents"] = "-----BEGIN RSA PRIVATE KEY-----" }))["Password"]);
            await _server.Ok(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/shutdown");
            Assert.Equal("stopping", _ec2.StateOf(instanceId));
            Assert.Equal("STOPPED", HostingServer.Scalar<string>(@"SELECT ""vmstatus"" FROM ""virtualmachine"" WHERE ""virtualmachineid"" = " + vmId));
            await _server.Ok(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/start");
            Assert.Equal("pending", _ec2.StateOf(instanceId));

            await _server.Ok(HttpMethod.Delete, "amazon/virtual-machines/" + vmId);
            Assert.Equal("shutting-down", _ec2.StateOf(instanceId));
            Assert.Empty((await _server.Ok(HttpMethod.Get, "amazon/virtual-machines"))["VirtualMachines"]);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/start")).Status);
        }

        [Fact]
        public async Task Refused_keys_or_an_image_ec2_refuses_make_no_machine()
        {
            var refused = await _server.Send(HttpMethod.Post, "amazon/virtual-machines", Machine("web-02", await Template("AKIAWRONG", "ami-0abc1234")));
            Assert.Equal(HttpStatusCode.BadRequest, refused.Status);
            Assert.Equal("amazon-vm-cloud-access-invalid", (string)refused.Body["Error"]["ErrorMessage"]);

            var badImage = await _server.Send(HttpMethod.Post, "amazon/virtual-machines", Machine("web-03", await Template("brarenex", "centos-7")));
            Assert.Equal(HttpStatusCode.InternalServerError, badImage.Status);
            Assert.Equal(0, HostingServer.Scalar<int>(@"SELECT count(*) FROM ""cresourcevirtualmachine"""));
        }

        [Fact]
        public async Task A_machine_whose_roles_keys_are_refused_is_neither_changed_nor_deleted()
        {
            int vmId = (int)(await _server.Ok(HttpMethod.Post, "amazon/virtual-machines", Machine("web-04", await Template("brarenex", "ami-0abc1234"))))["VirtualMachineId"];
            HostingServer.Sql(@"UPDATE ""serverroles"" SET ""configurationxml"" = replace(""configurationxml"", '>brarenex<', '>AKIAWRONG<')");

            var refused = await _server.Send(HttpMethod.Put, "amazon/virtual-machines/" + vmId, new JObject { ["DisplayName"] = "web-05", ["InstanceType"] = "t2.small" });
            Assert.Equal(HttpStatusCode.BadRequest, refused.Status);
            Assert.Equal("amazon-vm-cloud-access-invalid", (string)refused.Body["Error"]["ErrorMessage"]);
            Assert.Equal(HttpStatusCode.InternalServerError, (await _server.Send(HttpMethod.Delete, "amazon/virtual-machines/" + vmId)).Status);
            Assert.Equal("web-04", (string)(await _server.Ok(HttpMethod.Get, "amazon/virtual-machines"))["VirtualMachines"].Single()["DisplayName"]);
        }

        [Fact]
        public async Task A_snapshot_is_taken_as_an_image_applied_as_a_new_instance_and_deleted()
        {
            int vmId = (int)(await _server.Ok(HttpMethod.Post, "amazon/virtual-machines", Machine("db-01", await Template("brarenex", "ami-0abc1234"))))["VirtualMachineId"];
            string first = (string)(await _server.Ok(HttpMethod.Get, "amazon/virtual-machines/" + vmId))["CloudId"];
            var taken = await _server.Ok(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/snapshots", new JObject { ["SnapShotName"] = "before upgrade" });
            int snapShotId = (int)taken["SnapShotId"];
            Assert.StartsWith("ami-", (string)taken["CloudId"]);
            Assert.Equal("before upgrade", (string)(await _server.Ok(HttpMethod.Get, "amazon/virtual-machines/" + vmId + "/snapshots"))["SnapShotList"].Single()["SnapShotName"]);

            await _server.Ok(HttpMethod.Put, "amazon/virtual-machines/" + vmId + "/snapshots/" + snapShotId, new JObject());
            string second = (string)(await _server.Ok(HttpMethod.Get, "amazon/virtual-machines/" + vmId))["CloudId"];
            Assert.NotEqual(first, second);
            Assert.Equal("pending", _ec2.StateOf(second));
            Assert.True(HostingServer.Scalar<bool>(@"SELECT ""applieddate"" IS NOT NULL FROM ""snapshots"" WHERE ""snapshotid"" = " + snapShotId));

            await _server.Ok(HttpMethod.Delete, "amazon/virtual-machines/" + vmId + "/snapshots/" + snapShotId);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "amazon/virtual-machines/snapshots/" + snapShotId)).Status);
        }

        /// <summary>
        /// An Amazon template of the image, on a role of the server in the account of the access key id.
        /// </summary>
        private async Task<int> Template(string accessKeyId, string imageId, bool byServerAndRole = false)
        {
            int roleId = _server.AddRole(12, new AmazonServerRole { SelectedAmazonProvider = "Amazon", AccessKeyId = accessKeyId, SecretAccessKey = "secret", Region = "us-east-1", SecurityGroup = "default", Subnet = "subnet-1" });
            var template = new JObject { ["DisplayName"] = "Windows " + imageId, ["IaasRefId"] = imageId, ["ServerId"] = _server.ServerId, [byServerAndRole ? "RoleId" : "ServerRoleId"] = byServerAndRole ? 12 : roleId, ["IsWindows"] = true };
            return (int)(await _server.Ok(HttpMethod.Post, "amazon/os-templates", template))["CloudOsTemplateId"];
        }

        private static JObject Machine(string name, int templateId)
        {
            return new JObject { ["DisplayName"] = name, ["OsTemplateId"] = templateId, ["ProviderId"] = 1, ["ResourceComponentPropId"] = 1, ["InstanceType"] = "t2.micro" };
        }
    }
}
