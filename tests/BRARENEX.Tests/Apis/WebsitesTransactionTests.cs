using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Autofac;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.FtpServerService;
using BRARENEX.Provisioning.Endpoints.WebServerService;
using BRARENEX.Provisioning.Endpoints.Windows;
using BRARENEX.Stubs.FtpServerAgent;
using BRARENEX.Stubs.WebServerAgent;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// WebsitesTransaction against PostgreSQL and the web server agent stand-in hosted on 127.0.0.1,
    /// reached through the Windows web server endpoint as the server's endpoints transaction hands it.
    /// </summary>
    public class WebsitesTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Cleanup = @"DELETE FROM ""hostheader""; DELETE FROM ""parkeddomain""; DELETE FROM ""ftpuser""; DELETE FROM ""website"";
            DELETE FROM ""soldplan"" WHERE ""userid"" = 5; DELETE FROM ""planresource"" WHERE ""planid"" IN (SELECT ""planid"" FROM ""plan"" WHERE ""displayname"" = 'Web two');
            DELETE FROM ""plan"" WHERE ""displayname"" = 'Web two'";

        private readonly WebServerAgentStandIn _agent = new WebServerAgentStandIn();
        private readonly FtpServerAgentStandIn _ftpAgent = new FtpServerAgentStandIn();
        private readonly ServiceHost _host;
        private readonly ServiceHost _ftpHost;
        private readonly ApiServer _server;
        private readonly WebsitesTransaction _transaction;
        private readonly WebsiteDto _website;

        public WebsitesTransactionTests()
        {
            int port = FreePort();
            string hostAddress = "http://127.0.0.1:" + port;
            _host = new ServiceHost(_agent, new Uri(hostAddress));
            _host.AddServiceEndpoint(typeof(IWebServerService), BindingHelper.GetBinding(), hostAddress + ServicePathConstants.WebServerEndpointService);
            _host.Open();

            string ftpUrl = "http://127.0.0.1:" + FreePort() + ServicePathConstants.FtpServerEndpointService;
            _ftpHost = new ServiceHost(_ftpAgent, new Uri(ftpUrl));
            _ftpHost.AddServiceEndpoint(typeof(IFtpServerService), BindingHelper.GetBinding(), string.Empty);
            _ftpHost.Open();

            var endpoints = new Mock<IEndpointsTransaction>();
            endpoints.Setup(e => e.GetFtpEndpoint(9)).Returns(() =>
            {
                var endpoint = new WinFtpServerEndpoint();
                endpoint.ConnectTo(new ServiceDetailDto { ServiceUrl = ftpUrl });
                return endpoint;
            });
            endpoints.Setup(e => e.GetWebServerEndpoint(9)).Returns(() =>
            {
                var endpoint = new WinWebServerEndpoint();
                endpoint.ConnectTo(new ServiceDetailDto { HostAddress = hostAddress });
                return endpoint;
            });
            _server = new ApiServer(builder => builder.RegisterInstance(endpoints.Object).As<IEndpointsTransaction>());
            _transaction = new WebsitesTransaction();

            // A website the customer already has: its row, and the site on the web server.
            Sql(Cleanup);
            int websiteId = Scalar<int>(@"INSERT INTO ""website"" (""websitename"", ""ownerid"", ""serverid"", ""serverroleid"", ""ipaddress"", ""rootfolderpath"", ""status"")
                VALUES ('shop.example', 5, 9, 90, '*', 'C:\webspace\shop.example', 'Started') RETURNING ""websiteid""");
            Sql(@"INSERT INTO ""hostheader"" (""websiteid"", ""hostheadername"", ""ipaddress"", ""port"") VALUES (" + websiteId + ", 'shop.example', '*', 80)");
            _agent.CreateWebsite(new WebsitePDto { WebsiteName = "shop.example", ApplicationPoolName = "shop.example", WwwFolder = @"C:\webspace\shop.example\wwwroot" });
            _website = _transaction.GetWebsiteDetails(websiteId);
        }

        public void Dispose()
        {
            Sql(Cleanup);
            _server.Dispose();
            _host.Close();
            _ftpHost.Close();
        }

        [Fact]
        public void A_website_is_made_on_the_web_server_role_with_its_bindings_while_the_sold_plan_has_room_for_it()
        {
            // Owner 5 already has shop.example; the plan sold to them holds two websites.
            int planId = Scalar<int>(@"INSERT INTO ""plan"" (""displayname"") VALUES ('Web two') RETURNING ""planid""");
            Sql(@"INSERT INTO ""planresource"" (""resourceid"", ""quantity"", ""planid"") VALUES ((SELECT ""resourceid"" FROM ""resource"" WHERE ""systemname"" = 'Websites'), 2, " + planId + @");
                  INSERT INTO ""soldplan"" (""planid"", ""userid"", ""ownerid"", ""quantity"") VALUES (" + planId + ", 5, 1, 1)");
            var role = new ServerRoleDto { ServerId = 9, ServerRoleId = 90, ServerIp = "127.0.0.1", WebRoleSettings = new WebServerRole { Webspace = @"C:\webspace" } };

            var created = _transaction.CreateWebsite(new WebsiteDto { WebsiteName = "Blog.Example", OwnerId = 5, IpAddress = "192.0.2.20" }, role);
            var overQuota = _transaction.CreateWebsite(new WebsiteDto { WebsiteName = "third.example", OwnerId = 5 }, role);

            Assert.True(created.IsSuccess, created.Message);
            var site = _agent.GetSiteInfo(new WebsitePDto { WebsiteName = "blog.example" });
            Assert.Equal(@"C:\webspace\blog.example\wwwroot", site.WwwFolder);
            Assert.Equal(new[] { "blog.example", "www.blog.example" }, _agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "blog.example" }).HostHeaders.Select(h => h.HostHeaderName + "").ToArray());
            Assert.All(_agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "blog.example" }).HostHeaders, h => Assert.Equal("192.0.2.20:80", h.IpAddress + ":" + h.Port));
            Assert.Equal("blog.example", _transaction.GetWebsiteDetails(created.WebsiteId).WebsiteName);
            Assert.Equal(2L, Scalar<long>(@"SELECT count(*) FROM ""hostheader"" WHERE ""websiteid"" = " + created.WebsiteId));
            Assert.False(overQuota.IsSuccess);
            Assert.Equal("The plan allows no more websites.", overQuota.Message);
            Assert.False(_agent.WebsiteExists(new WebsiteExistencePDto { WebsiteName = "third.example" }).Exists);
        }

        [Fact]
        public void A_website_whose_name_is_not_a_host_name_or_is_taken_is_refused_before_anything_is_made()
        {
            var role = new ServerRoleDto { ServerId = 9, ServerRoleId = 90, WebRoleSettings = new WebServerRole { Webspace = @"C:\webspace" } };

            var invalid = _transaction.CreateWebsite(new WebsiteDto { WebsiteName = "shop_example", OwnerId = 5 }, role);
            var taken = _transaction.CreateWebsite(new WebsiteDto { WebsiteName = "Shop.Example", OwnerId = 6 }, role);

            Assert.False(invalid.IsSuccess);
            Assert.Contains("not a valid host name", invalid.Message);
            Assert.False(taken.IsSuccess);
            Assert.Equal("The host name shop.example is already in use. Please use a different name.", taken.Message);
            Assert.Single(_agent.GetAllWebsites(new WebsitePDto()).Websites);
            Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""website"""));
        }

        [Fact]
        public void A_host_header_is_bound_on_the_web_server_unless_its_name_port_or_address_is_wrong_or_taken()
        {
            var added = _transaction.AddHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "Store.Example", IpAddress = "192.0.2.10", Port = 8080 }, 1, 0);
            var taken = _transaction.AddHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "store.example" }, 1, 0);
            var badPort = _transaction.AddHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "a.example", Port = 70000 }, 1, 0);
            var badIp = _transaction.AddHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "b.example", IpAddress = "192.0.2" }, 1, 0);
            var badName = _transaction.AddHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "-c.example" }, 1, 0);

            Assert.True(added.IsSuccess, added.Message);
            var bound = _agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders.Single();
            Assert.Equal("store.example", bound.HostHeaderName);
            Assert.Equal("192.0.2.10", bound.IpAddress);
            Assert.Equal(8080, bound.Port);
            Assert.False(taken.IsSuccess);
            Assert.Equal("The port 70000 is not a port a binding can use (1-65535).", badPort.Message);
            Assert.Equal("The address 192.0.2 is not an IPv4 address or *.", badIp.Message);
            Assert.False(badName.IsSuccess);
            Assert.Equal(2L, Scalar<long>(@"SELECT count(*) FROM ""hostheader"""));

            var deleted = _transaction.DeleteHostHeader(9, new HostHeaderDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", HostHeaderName = "store.example" });

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Empty(_agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders);
            Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""hostheader"""));
        }

        [Fact]
        public void A_parked_domain_is_added_as_a_host_header_listed_and_deleted()
        {
            var parked = _transaction.AddParkedDomain(new ParkedDomainDto { WebsiteId = _website.WebsiteId, ParkedDomainName = "Shop.Example.Net", AddedBy = 5 });

            Assert.True(parked.IsSuccess, parked.Message);
            Assert.Equal("shop.example.net", _transaction.GetAllParkedDomains(new ParkedDomainDto { WebsiteId = _website.WebsiteId }).ParkedDomains.Single().ParkedDomainName);
            Assert.Contains("shop.example.net", _agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders.Select(h => h.HostHeaderName));

            var deleted = _transaction.DeleteParkedDomain(parked.ParkedDomainId, 5);

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Empty(_transaction.GetAllParkedDomains(new ParkedDomainDto { WebsiteId = _website.WebsiteId }).ParkedDomains);
            Assert.Empty(_agent.GetHostHeaders(new HostHeaderPDto { WebsiteName = "shop.example" }).HostHeaders);
        }

        [Fact]
        public void A_virtual_directory_is_made_in_the_web_root_once_listed_and_deleted()
        {
            var added = _transaction.AddVirtualDirectory(9, new VirtualDirectoryDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", VirtualDirectoryName = "/blog" });
            var again = _transaction.AddVirtualDirectory(9, new VirtualDirectoryDto { WebsiteId = _website.WebsiteId, WebsiteName = "shop.example", VirtualDirectoryName = "blog" });

            Assert.True(added.IsSuccess, added.Message);
            Assert.Equal("The virtual directory blog already exists.", again.Message);
            var listed = _transaction.GetAllVirtualDirectories(9, "shop.example").VirtualDirectories.Single();
            Assert.Equal("blog", listed.VirtualDirectoryName);
            Assert.Equal(@"C:\webspace\shop.example\wwwroot\blog", listed.VirDirectoryRootPath);

            var deleted = _transaction.DeleteVirtualDirectory(9, "shop.example", "blog");

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Empty(_transaction.GetAllVirtualDirectories(9, "shop.example").VirtualDirectories);
        }

        [Fact]
        public void Stopping_and_starting_a_website_changes_its_state_on_the_server_and_in_its_row()
        {
            var stopped = _transaction.StopSite(_website);

            Assert.True(stopped.IsSuccess, stopped.Message);
            Assert.Equal("Stopped", _agent.GetSiteStatus(new WebsiteStatePDto { WebsiteName = "shop.example" }).State);
            Assert.Equal("Stopped", Scalar<string>(@"SELECT ""status"" FROM ""website"" WHERE ""websiteid"" = " + _website.WebsiteId));

            Assert.True(_transaction.StartSite(_website).IsSuccess);
            Assert.Equal("Started", Scalar<string>(@"SELECT ""status"" FROM ""website"" WHERE ""websiteid"" = " + _website.WebsiteId));
        }

        [Fact]
        public void Deleting_a_website_removes_it_from_the_server_with_its_rows()
        {
            var deleted = _transaction.DeleteWebsite(_website, 1);

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.False(_agent.WebsiteExists(new WebsiteExistencePDto { WebsiteName = "shop.example" }).Exists);
            Assert.Equal(0L, Scalar<long>(@"SELECT count(*) FROM ""website""") + Scalar<long>(@"SELECT count(*) FROM ""hostheader"""));
        }

        [Fact]
        public void An_ftp_user_is_made_on_the_ftp_server_kept_to_the_website_folder_disabled_and_deleted()
        {
            var added = _transaction.AddFtpUser(new FtpUserDto { WebsiteId = _website.WebsiteId, UserName = "Shop_Ftp", Password = "s3cret!", PermittedPath = "/uploads", ApiUserId = 5 });
            var again = _transaction.AddFtpUser(new FtpUserDto { WebsiteId = _website.WebsiteId, UserName = "shop_ftp", Password = "other" });
            var tooShort = _transaction.AddFtpUser(new FtpUserDto { WebsiteId = _website.WebsiteId, UserName = "ab", Password = "other" });

            Assert.True(added.IsSuccess, added.Message);
            Assert.Equal(@"C:\webspace\shop.example\uploads", _ftpAgent.GetUser("shop_ftp").PermittedPath);
            Assert.Equal("s3cret!", _ftpAgent.GetUser("shop_ftp").Password);
            Assert.Equal("The FTP user shop_ftp already exists.", again.Message);
            Assert.False(tooShort.IsSuccess);
            Assert.Equal("shop_ftp", _transaction.ListAllFtpUsers(new FtpUserSearchDto { WebsiteId = _website.WebsiteId }).FtpUsers.Single().UserName);

            Assert.True(_transaction.UpdateFtpUserStatus(new FtpUserDto { FtpUserId = added.FtpUserId, IsDisabled = 1 }).IsSuccess);
            Assert.True(_ftpAgent.GetUser("shop_ftp").IsDisabled);
            Assert.Equal(1, Scalar<int>(@"SELECT ""isdisabled"" FROM ""ftpuser"" WHERE ""ftpuserid"" = " + added.FtpUserId));

            var deleted = _transaction.DeleteFtpUser(1, _transaction.GetFtpUserDetails(added.FtpUserId));

            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Null(_ftpAgent.GetUser("shop_ftp"));
            Assert.Empty(_transaction.ListAllFtpUsers(new FtpUserSearchDto { WebsiteId = _website.WebsiteId }).FtpUsers);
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
