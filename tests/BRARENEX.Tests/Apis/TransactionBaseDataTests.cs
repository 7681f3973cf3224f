using System;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Moq;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// TransactionBase's server role lookups against PostgreSQL, through the provisioning hooks'
    /// repositories, on the schema's server tables and on tables made here for the VM guest and directory entities.
    /// </summary>
    public class TransactionBaseDataTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public TransactionBaseDataTests()
        {
            Sql(@"DROP TABLE IF EXISTS ""vmguest"", ""directoryserver"";
                  CREATE TABLE ""vmguest"" (""vmid"" text primary key, ""wanip"" text, ""privateip"" text);
                  CREATE TABLE ""directoryserver"" (""directoryserverid"" integer primary key, ""name"" text, ""serverip"" text, ""username"" text, ""password"" text);
                  INSERT INTO ""serverroles"" (""serverroleid"", ""roleid"", ""serverid"", ""rolename"") VALUES (22, 4, 1, 'SynelioADGenerator'), (23, 5, 2, 'Web');
                  INSERT INTO ""servers"" (""serverid"", ""name"", ""vmid"", ""serverkey"") VALUES (1, 'dir-1', 'vm-1', 'SRV-0002'), (2, 'web-1', 'vm-2', 'SRV-0001');
                  INSERT INTO ""vmguest"" VALUES ('vm-1', '', '192.168.1.5'), ('vm-2', '203.0.113.7', '192.168.1.6');
                  INSERT INTO ""directoryserver"" VALUES (1, 'ACME', 'ldap://corp.example.com/OU=Panel', 'dir-admin', 'dir-secret');
                  INSERT INTO ""serverbindings"" (""serverbindingsid"", ""serverid"", ""roleid"", ""bindingname"", ""serverip"") VALUES (1, 2, 5, 'web-binding', '10.0.0.9')");
        }

        public void Dispose()
        {
            Sql(@"DROP TABLE IF EXISTS ""vmguest"", ""directoryserver"";
                  DELETE FROM ""serverroles"" WHERE ""serverroleid"" IN (22, 23);
                  DELETE FROM ""servers"" WHERE ""serverid"" IN (1, 2);
                  DELETE FROM ""serverbindings"" WHERE ""serverbindingsid"" = 1");
        }

        [Fact]
        public void Directory_role_details_come_from_the_directory_and_the_target_from_the_vm_guest()
        {
            var transaction = CreateTransaction();
            string targetServerIp = null;
            int targetServerId = 0;

            var details = transaction.GetServerRoleDetails<DirectoryRoleDetails>(22, ref targetServerIp, ref targetServerId);

            // the lookup's unit of work is left undisposed, as the code leaves it: it holds nothing
            Assert.Null(UnitOfWorkScope.Current);
            Assert.Equal("192.168.1.5", targetServerIp);
            Assert.Equal(1, targetServerId);
            Assert.Equal("ACME", details.CompanyPrefix);
            Assert.Equal("corp/example/com", details.BaseDistinguishedName);
            Assert.Equal("/OU=Panel", details.BaseOu);
            Assert.Equal("dir-admin", details.DirectoryUser);
            Assert.Equal("dir-secret", details.DirectoryUserPassword);
        }

        [Fact]
        public void A_static_servers_target_is_its_role_bindings_address()
        {
            var transaction = CreateTransaction();
            string targetServerIp = null;

            var details = transaction.GetServerRoleDetails<DirectoryRoleDetails>(23, ref targetServerIp);

            Assert.Null(details);
            Assert.Equal("10.0.0.9", targetServerIp);
        }

        [Fact]
        public void An_unknown_server_role_throws()
        {
            var transaction = CreateTransaction();
            string targetServerIp = null;

            Assert.Throws<Exception>(() => transaction.GetServerRoleDetails<DirectoryRoleDetails>(99, ref targetServerIp));
        }

        private static TransactionBase CreateTransaction()
        {
            var subscriptions = new Mock<IO365SubscriptionTransaction>();
            subscriptions.SetupProperty(s => s.UserId, 1);
            return new TransactionBase { _subscriptionTransaction = subscriptions.Object };
        }

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public class DirectoryRoleDetails
        {
            public string CompanyPrefix { get; set; }
            public string BaseDistinguishedName { get; set; }
            public string BaseOu { get; set; }
            public string RootOu { get; set; }
            public string DirectoryUser { get; set; }
            public string DirectoryUserPassword { get; set; }
        }
    }
}
