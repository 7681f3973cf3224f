using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Stubs.S3Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The cloud OS templates (Amazon AMIs, Azure images) through the in-memory server to
    /// PostgreSQL, an Amazon template's disk image inspected in the S3 stand-in, and an Amazon
    /// account's keys checked there.
    /// </summary>
    public class CloudOsTemplatesTests : IDisposable
    {
        private readonly S3ServiceStandIn _s3 = new S3ServiceStandIn("http://127.0.0.1:18597/");
        private readonly HostingServer _server = new HostingServer();

        public CloudOsTemplatesTests()
        {
            _s3.Start();
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""cloud_os_template""; DELETE FROM ""bucket_master""");
            _server.Dispose();
            _s3.Stop();
        }

        [Fact]
        public async Task An_amazon_ami_is_added_listed_under_amazon_only_changed_and_deleted()
        {
            var template = new JObject { ["DisplayName"] = "Ubuntu 22.04", ["IaasRefId"] = "ami-0abc1234", ["AdminName"] = "ubuntu", ["TemplateSize"] = 8 };
            int templateId = (int)(await _server.Ok(HttpMethod.Post, "amazon/os-templates", template))["CloudOsTemplateId"];
            await _server.Ok(HttpMethod.Post, "msazure/os-templates", new JObject { ["DisplayName"] = "Windows 2019 image", ["IaasRefId"] = "win2019", ["IsWindows"] = true });

            var amazon = await _server.Ok(HttpMethod.Get, "amazon/os-templates");
            Assert.Equal(new[] { "Ubuntu 22.04" }, amazon["CloudOsTemplates"].Select(t => (string)t["DisplayName"]).ToArray());
            Assert.Equal("Amazon", (string)amazon["CloudOsTemplates"][0]["ProviderName"]);
            Assert.Equal(new[] { "Windows 2019 image" }, (await _server.Ok(HttpMethod.Get, "msazure/os-templates"))["CloudOsTemplates"].Select(t => (string)t["DisplayName"]).ToArray());

            template["DisplayName"] = "Ubuntu 22.04 LTS";
            await _server.Ok(HttpMethod.Put, "amazon/os-templates/" + templateId, template);
            Assert.Equal("ami-0abc1234", HostingServer.Scalar<string>(@"SELECT ""iaas_ref_id"" FROM ""cloud_os_template"" WHERE ""display_name"" = 'Ubuntu 22.04 LTS'"));

            await _server.Ok(HttpMethod.Delete, "amazon/os-templates/" + templateId);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "amazon/os-templates/" + templateId)).Status);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Delete, "amazon/os-templates/" + templateId)).Status);
        }

        [Fact]
        public async Task An_amazon_templates_disk_is_inspected_in_its_bucket_and_a_missing_one_is_not_found()
        {
            int bucketId = HostingServer.Scalar<int>(@"INSERT INTO ""bucket_master"" (""bucket_name"") VALUES ('os-images') RETURNING ""bucket_id""");
            int held = HostingServer.Scalar<int>(@"INSERT INTO ""cloud_os_template"" (""display_name"", ""provider_name"", ""bucket_id"", ""vhd_file"")
                VALUES ('CentOS', 'Amazon', " + bucketId + @", 'centos/disk1.vhd') RETURNING ""cloud_os_template_id""");
            int missing = HostingServer.Scalar<int>(@"INSERT INTO ""cloud_os_template"" (""display_name"", ""provider_name"", ""bucket_id"", ""vhd_file"")
                VALUES ('Debian', 'Amazon', " + bucketId + @", 'debian/disk1.vhd') RETURNING ""cloud_os_template_id""");
            using (var client = new HttpClient())
            {
                (await client.PutAsync("http://127.0.0.1:18597/os-images/centos/disk1.vhd", new ByteArrayContent(new byte[1536]))).EnsureSuccessStatusCode();
            }

            var disk = await _server.Ok(HttpMethod.Get, "amazon/os-templates/" + held + "/inpect-disk");
            Assert.Equal("os-images/centos/disk1.vhd", (string)disk["VHDPath"]);
            Assert.Equal("1536", (string)disk["FileSize"]);
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "amazon/os-templates/" + missing + "/inpect-disk")).Status);
        }

        [Fact]
        public async Task Amazon_takes_the_accounts_access_keys_and_refuses_others()
        {
            Assert.Equal("Success", (string)(await _server.Ok(HttpMethod.Post, "amazon/details", new JObject { ["AccessKeyId"] = "brarenex", ["SecretAccessKey"] = "brarenex" }))["Status"]);
            Assert.Equal("Failure", (string)(await _server.Ok(HttpMethod.Post, "amazon/details", new JObject { ["AccessKeyId"] = "AKIAWRONG", ["SecretAccessKey"] = "x" }))["Status"]);
        }
    }
}
