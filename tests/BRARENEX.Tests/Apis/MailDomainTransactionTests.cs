using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Autofac;
using BRARENEX.Common.Provisioning.Dtos.MailServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.MailServerService;
using BRARENEX.Stubs.MailAgent;
using BRARENEX.Workflow.Apis.Models.MailDomain;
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
    /// MailDomainTransaction against PostgreSQL and the mail agent stand-in hosted on 127.0.0.1,
    /// reached through EndpointsTransaction as the mail role's server.
    /// </summary>
    public class MailDomainTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        private readonly MailAgentStandIn _agent = new MailAgentStandIn();
        private readonly ServiceHost _host;
        private readonly ApiServer _server;
        private readonly ServerRoleDto _mailRole;

        public MailDomainTransactionTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _host = new ServiceHost(_agent, new Uri("http://127.0.0.1:" + port));
            _host.AddServiceEndpoint(typeof(IMailServerService), BindingHelper.GetBinding(), "http://127.0.0.1:" + port + ServicePathConstants.MailServerEndpointService);
            _host.Open();

            var servers = new Mock<IServersTransaction>();
            servers.Setup(s => s.GetServerDetails(8, It.IsAny<bool>()))
                .Returns(new ServerDto { ServerId = 8, ServerIp = "127.0.0.1", Port = port.ToString(), Protocol = "http", Platform = "Linux" });
            _server = new ApiServer(builder => builder.RegisterInstance(servers.Object).As<IServersTransaction>());
            _mailRole = new ServerRoleDto { ServerId = 8, ServerRoleId = 80, ServerIp = "127.0.0.1", DisplayName = "mail-1", Capacity = 2, MailRoleSettings = new MailServerRole { SelectedMailServerType = "SmarterMail" } };
            Sql(@"DELETE FROM ""mailbox""; DELETE FROM ""maildomain""");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""mailbox""; DELETE FROM ""maildomain""");
            _server.Dispose();
            _host.Close();
        }

        [Fact]
        public void A_mail_domain_is_made_with_a_mailbox_an_alias_and_a_list_changed_and_deleted_on_the_mail_server()
        {
            var transaction = new MailDomainTransaction();

            var domain = transaction.AddMailDomain(new MailDomainDto { MailDomainName = "mail.example", OwnerId = 5, AddDns = false }, _mailRole);
            Assert.True(domain.IsSuccess, domain.Message);
            Assert.Equal("mail.example@mail.example", _agent.DomainOf("mail.example").Settings.AdminEmailAddress);

            var mailBox = transaction.AddMailBox("SmarterMail", new MailBoxDto { MailBoxName = "sales", Password = "Secret-1", MailBoxSize = 100 }, domain, _mailRole);
            Assert.True(mailBox.IsSuccess, mailBox.Message);
            Assert.Equal("Secret-1", _agent.DomainOf("mail.example").Mailboxes["sales"].Password);
            Assert.Null(Scalar<string>(@"SELECT ""password"" FROM ""mailbox"" WHERE ""mailboxid"" = " + mailBox.MailBoxId));

            mailBox.EmailAddress = "orders@mail.example";
            Assert.True(transaction.AddMailboxEmailAddress("SmarterMail", mailBox, _mailRole).IsSuccess);
            Assert.Equal("orders@mail.example", transaction.ListMailboxEmailAddress("SmarterMail", mailBox, _mailRole).EmailAddress.Single().EmailAddress);

            var list = transaction.AddDistributionList(8, "SmarterMail", "SmarterMail", new DistributionListDto { MailDomainName = "mail.example", DistributionListName = "team", Members = "a@x.example, b@x.example" }, _mailRole);
            Assert.True(list.IsSuccess, list.Message);
            Assert.True(transaction.UpdateDistributionList(8, "SmarterMail", new DistributionListDto { MailDomainName = "mail.example", DistributionListName = "team", Members = "b@x.example,c@x.example" }, _mailRole).IsSuccess);
            Assert.Equal(new[] { "b@x.example", "c@x.example" }, transaction.GetDistributionListDetails(8, "mail.example", "team", "SmarterMail", _mailRole).ListMembers.OrderBy(m => m));

            var updated = transaction.UpdateMailBox("SmarterMail", new UpdateMailBoxDto { MailBoxId = mailBox.MailBoxId, MailBoxSize = 250, ChangePassword = true, Password = "Secret-2" }, _mailRole);
            Assert.True(updated.IsSuccess, updated.Message);
            Assert.Equal(250, _agent.DomainOf("mail.example").Mailboxes["sales"].MailboxSize);
            Assert.Equal("Secret-2", _agent.DomainOf("mail.example").Mailboxes["sales"].Password);

            Assert.True(transaction.DeleteMailBox(1, mailBox.MailBoxId, 8, "sales", "mail.example", "SmarterMail", _mailRole).IsSuccess);
            Assert.Empty(_agent.DomainOf("mail.example").Mailboxes);

            Assert.True(transaction.DeleteMailDomain(transaction.GetMailDomainDetails(domain.MailDomainId), _mailRole).IsSuccess);
            Assert.Null(_agent.DomainOf("mail.example"));
            Assert.Equal(0L, Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }

        [Fact]
        public void A_website_holds_one_mail_domain_and_a_name_held_already_is_refused()
        {
            var transaction = new MailDomainTransaction();

            var first = transaction.AddMailDomain(new MailDomainDto { MailDomainName = "shop.example", OwnerId = 5, WebsiteId = 31, WebsiteName = "shop.example", AddDns = false }, _mailRole);
            var second = transaction.AddMailDomain(new MailDomainDto { MailDomainName = "shop2.example", OwnerId = 5, WebsiteId = 31, AddDns = false }, _mailRole);
            var sameName = transaction.AddMailDomain(new MailDomainDto { MailDomainName = "SHOP.example", OwnerId = 6, AddDns = false }, _mailRole);

            Assert.True(first.IsSuccess, first.Message);
            Assert.False(first.MailOnly);
            Assert.Equal(Messages.WebsiteHasMailDomain, second.Message);
            Assert.Equal(Messages.MailDomainNotAvailable, sameName.Message);
            Assert.Null(_agent.DomainOf("shop2.example"));
            Assert.Equal(1L, Scalar<long>(@"SELECT count(*) FROM ""maildomain"""));
        }

        [Fact]
        public void A_mail_server_at_its_roles_capacity_takes_no_more_mail_domains()
        {
            var transaction = new MailDomainTransaction();

            Assert.True(transaction.AddMailDomain(new MailDomainDto { MailDomainName = "one.example", OwnerId = 5, AddDns = false }, _mailRole).IsSuccess);
            Assert.True(transaction.AddMailDomain(new MailDomainDto { MailDomainName = "two.example", OwnerId = 5, AddDns = false }, _mailRole).IsSuccess);
            var third = transaction.AddMailDomain(new MailDomainDto { MailDomainName = "three.example", OwnerId = 5, AddDns = false }, _mailRole);

            Assert.False(third.IsSuccess);
            Assert.Equal(Messages.MailServerLimitHit, third.Message);
            Assert.Null(_agent.DomainOf("three.example"));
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
                    var value = command.ExecuteScalar();
                    return value is DBNull ? default(T) : (T)value;
                }
            }
        }
    }
}
