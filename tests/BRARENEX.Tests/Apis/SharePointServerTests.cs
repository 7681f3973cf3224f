using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.SharePointServerService;
using BRARENEX.Stubs.SharePointAgent;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// A SharePoint server role's configuration (web applications, languages, site templates and the connection
    /// to a web application), through the in-memory server to the SharePoint agent stand-in, whose farm is the
    /// tests' settings.
    /// </summary>
    public class SharePointServerTests : IDisposable
    {
        private readonly HostingServer _server;
        private readonly int _roleId;

        public SharePointServerTests()
        {
            _server = new HostingServer((typeof(ISharePointServerService), new SharePointAgentStandIn(), ServicePathConstants.SharePointServerEndpointService));
            _roleId = _server.AddRole(6, new SharePointServerRole { HostName = "sp1.corp.example", AdminUserName = "administrator", AdminUserPassword = "Secret-1", DefaultWebApp = "http://sp1.corp.example" });
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""sharepointuserwebapplication""; DELETE FROM ""organization""");
            _server.Dispose();
        }

        [Fact]
        public async Task The_farms_web_applications_languages_and_templates_of_a_language_are_listed()
        {
            var applications = await _server.Ok(HttpMethod.Get, "sharepoint-server/" + _roleId + "/web-applications");
            Assert.Equal("http://127.0.0.1/", (string)applications["SharePointWebApplications"].Single()["Url"]);

            var locales = await _server.Ok(HttpMethod.Get, "sharepoint-server/" + _roleId + "/locales");
            Assert.Equal(new[] { "1033", "1036" }, locales["SharePointLocales"].Select(l => (string)l["Lcid"]));

            var templates = await _server.Ok(HttpMethod.Get, "sharepoint-server/" + _roleId + "/locales/1036/web-templates");
            Assert.Equal("STS#0", (string)templates["SharePointWebTemplates"].Single()["TemplateId"]);
            Assert.Equal(HttpStatusCode.BadRequest, (await _server.Send(HttpMethod.Get, "sharepoint-server/" + _roleId + "/locales/french/web-templates")).Status);
        }

        [Fact]
        public async Task A_web_application_the_farm_does_not_serve_fails_the_connection_check()
        {
            var (status, answer) = await _server.Send(HttpMethod.Post, "sharepoint-server/connect", new JObject { ["ServerRoleId"] = _roleId, ["ApplicationName"] = "Intranet" });
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("The web application Intranet was not found", answer.ToString());
        }

        [Fact]
        public async Task A_users_web_applications_are_assigned_listed_and_overwritten_and_one_the_farm_does_not_serve_is_refused()
        {
            int organizationId = HostingServer.Scalar<int>(@"INSERT INTO ""organization"" (""systemname"", ""ownerid"") VALUES ('fabrikam', 1) RETURNING ""organizationid""");
            await _server.Ok(HttpMethod.Post, "sharepoint/web-applications/1/assign", new JObject
            {
                ["OrganizationId"] = organizationId, ["ServerRoleId"] = _roleId, ["UserName"] = "jdoe",
                ["SharePointWebApplications"] = new JArray { new JObject { ["SharePointWebApplicationName"] = "SharePoint - 80" } }
            });
            Assert.Equal("sp1.corp.example", HostingServer.Scalar<string>(@"SELECT ""servername"" FROM ""sharepointuserwebapplication"" WHERE ""username"" = 'jdoe' AND NOT ""isdeleted"""));

            var list = await _server.Ok(HttpMethod.Get, "sharepoint/" + _roleId + "/web-applications/1?OrganizationId=" + organizationId + "&UserName=jdoe");
            Assert.True((bool)list["SharePointUserWebApplications"].Single()["IsAssigned"]);

            // the assignment overwrites: none given, the one held is revoked
            await _server.Ok(HttpMethod.Post, "sharepoint/web-applications/1/assign", new JObject { ["OrganizationId"] = organizationId, ["ServerRoleId"] = _roleId, ["UserName"] = "jdoe" });
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""sharepointuserwebapplication"" WHERE ""isdeleted"""));

            var refused = await _server.Send(HttpMethod.Post, "sharepoint/web-applications/1/assign", new JObject
            {
                ["OrganizationId"] = organizationId, ["ServerRoleId"] = _roleId, ["UserName"] = "jdoe",
                ["SharePointWebApplications"] = new JArray { new JObject { ["SharePointWebApplicationName"] = "Intranet" } }
            });
            Assert.Equal(HttpStatusCode.NotFound, refused.Status);
            Assert.Equal(1L, HostingServer.Scalar<long>(@"SELECT count(*) FROM ""sharepointuserwebapplication"" WHERE ""isdeleted"""));
            Assert.Equal(HttpStatusCode.NotFound, (await _server.Send(HttpMethod.Get, "sharepoint/" + _roleId + "/web-applications/1?OrganizationId=" + (organizationId + 1))).Status);
        }
    }
}
