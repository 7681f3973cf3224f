using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.WebServerService;
using BRARENEX.Stubs.SiteBuilder;
using BRARENEX.Stubs.WebServerAgent;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using Newtonsoft.Json.Linq;
using Xunit;
using Path = System.IO.Path;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The website file manager's routes (websites/{id}/io) through the in-memory server and
    /// IOTransaction, on the folder the web server stand-in made for the website in a temporary
    /// webspace.
    /// </summary>
    public class WebsiteIORoutesTests : IDisposable
    {
        private readonly string _webspace = Path.Combine(Path.GetTempPath(), "brarenex-io-" + Guid.NewGuid().ToString("N"));
        private readonly HostingServer _server;
        private readonly string _site;
        private readonly int _websiteId;

        public WebsiteIORoutesTests()
        {
            _server = new HostingServer((typeof(IWebServerService), new WebServerAgentStandIn(), ServicePathConstants.WebServerEndpointService));
            int roleId = _server.AddRole(1, new WebServerRole { Webspace = _webspace, SelectedWebServerType = "IIS" });
            HostingServer.Sql(@"INSERT INTO ""plan"" (""planid"", ""displayname"", ""ownerid"") VALUES (9003, 'test-io-plan', 1);
                INSERT INTO ""planresource"" (""planid"", ""resourceid"", ""quantity"") SELECT 9003, ""resourceid"", 1 FROM ""resource"" WHERE ""systemname"" = 'Websites';
                INSERT INTO ""soldplan"" (""planid"", ""userid"", ""quantity"", ""ownerid"") VALUES (9003, 36, 1, 1)");
            int websiteId = (int)_server.Ok(HttpMethod.Post, "websites", new JObject { ["WebsiteName"] = "files.example", ["ServerRoleId"] = roleId, ["OwnerId"] = 36 }).Result["WebsiteId"];
            _websiteId = websiteId;
            _site = "websites/" + websiteId + "/io";
        }

        public void Dispose()
        {
            HostingServer.Sql(@"DELETE FROM ""hostheader""; DELETE FROM ""website""; DELETE FROM ""siteproconfig"";
                DELETE FROM ""soldplan"" WHERE ""planid"" = 9003; DELETE FROM ""planresource"" WHERE ""planid"" = 9003; DELETE FROM ""plan"" WHERE ""planid"" = 9003");
            _server.Dispose();
            if (Directory.Exists(_webspace)) Directory.Delete(_webspace, true);
        }

        private string Www(string name) => Path.Combine(_webspace, "files.example", "wwwroot", name);

        [Fact]
        public async Task A_websites_files_are_made_edited_uploaded_zipped_renamed_deleted_unzipped_and_listed()
        {
            var tree = await _server.Ok(HttpMethod.Get, _site);
            Assert.Equal(new[] { "logs", "wwwroot" }, tree["SubFolderStructure"].Select(f => (string)f["FullPath"]));

            await _server.Ok(HttpMethod.Post, _site + "/new", new JObject { ["ObjectName"] = "index.html", ["BasePath"] = "wwwroot", ["IsFile"] = true });
            await _server.Ok(HttpMethod.Post, _site + "/new", new JObject { ["ObjectName"] = "images", ["BasePath"] = "wwwroot" });
            await _server.Ok(HttpMethod.Put, _site + "/content", new JObject { ["FileName"] = "index.html", ["BasePath"] = "wwwroot", ["TextData"] = "<h1>Files</h1>" });
            Assert.Equal("<h1>Files</h1>", (string)(await _server.Ok(HttpMethod.Get, _site + "/content?ObjectName=index.html&BasePath=wwwroot"))["TextData"]);
            await _server.Ok(HttpMethod.Post, _site, new JObject { ["FileName"] = "logo.png", ["BasePath"] = "wwwroot/images", ["BinaryData"] = Convert.ToBase64String(new byte[] { 137, 80, 78, 71 }) });
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(Www("images/logo.png")));

            await _server.Ok(HttpMethod.Put, _site + "/zip", new JObject { ["BasePath"] = "wwwroot", ["FilesName"] = new JArray("index.html", "images"), ["ArchieveName"] = "site" });
            await _server.Ok(HttpMethod.Put, _site + "/rename", new JObject { ["ObjectName"] = "index.html", ["ObjectNewName"] = "home.html", ["BasePath"] = "wwwroot" });
            await _server.Ok(HttpMethod.Delete, _site + "?ObjectName=images&BasePath=wwwroot");
            await _server.Ok(HttpMethod.Put, _site + "/unzip", new JObject { ["ObjectName"] = "site.zip", ["BasePath"] = "wwwroot" });

            var files = await _server.Ok(HttpMethod.Get, _site + "?BasePath=wwwroot&SkipFiles=false");
            Assert.Equal("wwwroot", (string)files["CurrentPath"]);
            Assert.Equal(new[] { "images", "home.html", "index.html", "site.zip" }, files["SubFolderStructure"].Select(f => (string)f["Name"]));
            Assert.Equal("<h1>Files</h1>", File.ReadAllText(Www("index.html")));
            Assert.True(File.Exists(Www("images/logo.png")));
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, Convert.FromBase64String((string)(await _server.Ok(HttpMethod.Get, _site + "/content?ObjectName=logo.png&BasePath=wwwroot/images&Binary=true"))["BinaryData"]));
        }

        [Fact]
        public async Task A_file_that_is_not_there_is_neither_read_nor_deleted_and_a_rename_onto_a_folder_is_refused()
        {
            var (readStatus, read) = await _server.Send(HttpMethod.Get, _site + "/content?ObjectName=none.html&BasePath=wwwroot");
            var (deleteStatus, _) = await _server.Send(HttpMethod.Delete, _site + "?ObjectName=none.html&BasePath=wwwroot&IsFile=true");
            var (renameStatus, _) = await _server.Send(HttpMethod.Put, _site + "/rename", new JObject { ["ObjectName"] = "logs", ["ObjectNewName"] = "wwwroot", ["BasePath"] = "", ["IsFile"] = false });

            Assert.Equal(HttpStatusCode.BadRequest, readStatus);
            Assert.Equal("An error occured while reading this file", (string)read["ErrorDesc"]);
            Assert.Equal(HttpStatusCode.BadRequest, deleteStatus);
            Assert.NotEqual(HttpStatusCode.OK, renameStatus);
            Assert.True(Directory.Exists(Path.Combine(_webspace, "files.example", "logs")));
        }

        [Fact]
        public async Task A_folder_or_file_without_a_name_is_refused_with_its_reason()
        {
            var (status, refused) = await _server.Send(HttpMethod.Post, _site + "/new", new JObject { ["ObjectName"] = null, ["BasePath"] = "wwwroot" });

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Equal("The ObjectName field is required.", (string)refused["ErrorDesc"]);
            var (fileStatus, fileRefused) = await _server.Send(HttpMethod.Post, _site + "/new", new JObject { ["ObjectName"] = "   ", ["BasePath"] = "wwwroot", ["IsFile"] = true });
            Assert.Equal((HttpStatusCode.BadRequest, "The ObjectName field is required."), (fileStatus, (string)fileRefused["ErrorDesc"]));
        }

        [Fact]
        public async Task A_website_in_a_relative_webspace_is_browsed_and_written_in_its_folder_under_the_working_folder()
        {
            var webspace = "brarenex-io-" + Guid.NewGuid().ToString("N");
            try
            {
                int roleId = _server.AddRole(1, new WebServerRole { Webspace = webspace, SelectedWebServerType = "IIS" });
                var site = "websites/" + (int)(await _server.Ok(HttpMethod.Post, "websites", new JObject { ["WebsiteName"] = "relative.example", ["ServerRoleId"] = roleId, ["OwnerId"] = 1 }))["WebsiteId"] + "/io";
                await _server.Ok(HttpMethod.Post, site + "/new", new JObject { ["ObjectName"] = "images", ["BasePath"] = "wwwroot" });

                var tree = await _server.Ok(HttpMethod.Get, site);
                var www = await _server.Ok(HttpMethod.Get, site + "?BasePath=wwwroot&SkipFiles=false");

                Assert.Equal(new[] { "logs", "wwwroot", "wwwroot/images" }, tree["SubFolderStructure"].Select(f => (string)f["FullPath"]));
                Assert.Equal("wwwroot/images", (string)www["SubFolderStructure"].Single()["FullPath"]);
                Assert.True(Directory.Exists(Path.Combine(webspace, "relative.example", "wwwroot", "images")));
            }
            finally
            {
                if (Directory.Exists(webspace)) Directory.Delete(webspace, true);
            }
        }

        [Fact]
        public async Task A_website_is_opened_in_the_site_builder_once_its_owner_turned_it_on()
        {
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            var builder = new SiteBuilderStandIn(address);
            builder.Start();
            try
            {
                var (offStatus, off) = await _server.Send(HttpMethod.Get, "applications/sitepro/" + _websiteId);
                new ApplicationsTransaction().SaveSiteproConf(new SiteproDto { UserId = 36, Url = address, UserName = "builder", Password = "Builder-1", IsEnable = true });
                var launched = await _server.Ok(HttpMethod.Get, "applications/sitepro/" + _websiteId);

                Assert.Equal(HttpStatusCode.BadRequest, offStatus);
                Assert.Equal("The site builder is not turned on for the website's owner.", (string)off);
                Assert.Equal(address + "editor/files.example", (string)launched["APIURL"]);
                Assert.Equal(Path.Combine(_webspace, "files.example"), builder.Sites["files.example"]);
            }
            finally
            {
                builder.Stop();
            }
        }
    }
}
