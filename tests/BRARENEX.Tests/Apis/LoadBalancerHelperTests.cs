using System;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The server LoadBalancerHelper picks for a new resource, from the servers transaction and the
    /// customer settings against PostgreSQL.
    /// </summary>
    public class LoadBalancerHelperTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const int UserId = 9401;
        private const string Cleanup = @"DELETE FROM ""website"" WHERE ""ownerid"" IN (9401, 9402); DELETE FROM ""virtualmachine"" WHERE ""ownerid"" = 9402;
            DELETE FROM ""vmostemplate"" WHERE ""displayname"" = 'test-lb';
            DELETE FROM ""dedicatedserversetting"" WHERE ""userid"" = 9401; DELETE FROM ""customersetting"" WHERE ""customerid"" IN (SELECT ""userprofileid"" FROM ""userprofile"" WHERE ""userid"" = 9401);
            DELETE FROM ""userprofile"" WHERE ""userid"" = 9401;
            DELETE FROM ""serverroles"" WHERE ""serverid"" IN (SELECT ""serverid"" FROM ""servers"" WHERE ""name"" LIKE 'test-lb-%');
            DELETE FROM ""servers"" WHERE ""name"" LIKE 'test-lb-%'";

        private readonly int _profileId;
        private readonly LoadBalancerHelper _helper;

        public LoadBalancerHelperTests()
        {
            new ApiServer().Dispose(); // the back end's mapper profiles
            Sql(Cleanup);
            _profileId = int.Parse(Scalar(@"INSERT INTO ""userprofile"" (""userid"") VALUES (9401) RETURNING ""userprofileid"""));
            _helper = new LoadBalancerHelper(new ServersTransaction { UserId = UserId }, new CustomerSettingTransaction());
        }

        public void Dispose()
        {
            Sql(Cleanup);
        }

        [Fact]
        public void With_automatic_placement_a_free_dedicated_server_comes_first_then_the_last_server_of_the_role_with_room()
        {
            Setting("AutoSettings", "ON");
            var dedicated = AddServer("a", 14, 0, null);
            var roomy = AddServer("b", 14, 2, null);
            var full = AddServer("c", 14, 1, null);
            Website(roomy, 9402);
            Website(full, 9402);

            Assert.Equal(roomy, _helper.GetSeverRoleId(UserId, 14, "IAAS", null));

            Sql(@"INSERT INTO ""dedicatedserversetting"" (""serverid"", ""userid"") VALUES (" + dedicated + ", 9401)");
            Assert.Equal(dedicated, _helper.GetSeverRoleId(UserId, 14, "IAAS", null));
        }

        [Fact]
        public void Without_automatic_placement_the_last_server_holding_the_role_for_the_provider_is_picked()
        {
            Setting("AutoSettings", "off");
            var ovh = AddServer("ovh", 14, 1, "OVH");
            Website(ovh, 9402); // full: space does not count here
            var azure = AddServer("azure", 14, 0, "Azure");

            Assert.Equal(ovh, _helper.GetSeverRoleId(UserId, 14, "IAAS", "ovh"));
            Assert.Equal(azure, _helper.GetSeverRoleId(UserId, 14, "IAAS", "null"));
            Assert.Equal(0, _helper.GetSeverRoleId(UserId, 13, "AZS", ""));
        }

        [Fact]
        public void A_database_goes_to_the_server_of_the_customers_website_when_that_server_has_database_room()
        {
            Setting("AutoSettings", "on");
            var withSite = AddServer("db1", 4, 0, null);
            AddServer("db1", 1, 0, null, withSite);
            var last = AddServer("db2", 4, 0, null);
            Website(withSite, UserId);

            Assert.Equal(withSite, _helper.GetSeverRoleIdForDatabase(UserId, 4, "DBS", ""));
            Assert.Equal(last, _helper.GetSeverRoleIdForDatabase(UserId, 4, "DBS", "", last));
        }

        [Fact]
        public void A_virtual_machine_goes_to_the_customers_node_then_the_excess_node_then_the_first_node_with_room_and_its_template()
        {
            var full = AddServer("vm1", 7, 1, null);
            var free = AddServer("vm2", 7, 0, null);
            Sql(@"INSERT INTO ""virtualmachine"" (""serverid"", ""ownerid"", ""serverroleid"", ""displayname"") VALUES (" + full + @", 9402,
                  (SELECT ""serverroleid"" FROM ""serverroles"" WHERE ""serverid"" = " + full + @"), 'other')");
            var template = int.Parse(Scalar(@"INSERT INTO ""vmostemplate"" (""displayname"", ""serverid"", ""roleid"") VALUES ('test-lb', " + free + @", 7) RETURNING ""vmostemplateid"""));
            int templateId = 0;
            string errorCode = null;

            Assert.Equal(free, _helper.GetSeverRoleIdForVirtualization(UserId, 7, "", 40, 2048, 2, 0, ref templateId, ref errorCode));
            Assert.Equal(_profileId + "-virtualmachine", errorCode);
            Assert.Equal(template, templateId); // the node's with room, not the first candidate's

            Setting("CustomersIaasExcessNode", full.ToString());
            Assert.Equal(full, _helper.GetSeverRoleIdForVirtualization(UserId, 7, "", 40, 2048, 2, 0, ref templateId, ref errorCode));

            Sql(@"DELETE FROM ""customersetting"" WHERE ""customerid"" = " + _profileId + @"; INSERT INTO ""dedicatedserversetting"" (""serverid"", ""userid"") VALUES (" + free + ", 9401)");
            Assert.Equal(free, _helper.GetSeverRoleIdForVirtualization(UserId, 7, "", 40, 2048, 2, 0, ref templateId, ref errorCode));
        }

        [Fact]
        public void A_dedicated_node_holding_the_customers_website_on_its_web_role_is_picked_though_another_node_comes_first()
        {
            Setting("AutoSettings", "on");
            var first = AddServer("vm1", 7, 0, "OVH");
            var dedicated = AddServer("vm2", 7, 0, "OVH");
            AddServer("vm2", 1, 0, null, dedicated);
            Website(dedicated, UserId);
            Sql(@"INSERT INTO ""vmostemplate"" (""displayname"", ""serverid"", ""roleid"") VALUES ('test-lb', " + dedicated + ", 7), ('test-lb', " + first + @", 7);
                  INSERT INTO ""dedicatedserversetting"" (""serverid"", ""userid"") VALUES (" + dedicated + ", 9401)");
            int templateId = 0;
            string errorCode = null;

            Assert.Equal(dedicated, _helper.GetSeverRoleIdForVirtualization(UserId, 7, "", 40, 2048, 2, 0, ref templateId, ref errorCode));
        }

        [Fact]
        public void With_automatic_placement_a_virtual_machine_goes_to_a_node_of_no_provider()
        {
            Setting("AutoSettings", "on");
            var node = AddServer("vm1", 7, 0, null);
            Sql(@"INSERT INTO ""vmostemplate"" (""displayname"", ""serverid"", ""roleid"") VALUES ('test-lb', " + node + ", 7)");
            int templateId = 0;
            string errorCode = null;

            Assert.Equal(node, _helper.GetSeverRoleIdForVirtualization(UserId, 7, "", 40, 2048, 2, 0, ref templateId, ref errorCode));
        }

        #region Helpers

        private int AddServer(string name, int roleId, int capacity, string providerType, int serverId = 0)
        {
            if (serverId == 0)
                serverId = int.Parse(Scalar(@"INSERT INTO ""servers"" (""name"", ""serverip"") VALUES ('test-lb-" + name + @"', '127.0.0.1') RETURNING ""serverid"""));
            Sql(@"INSERT INTO ""serverroles"" (""roleid"", ""serverid"", ""capacity"", ""providertype"") VALUES (" + roleId + ", " + serverId + ", " + capacity + ", "
                + (providerType == null ? "NULL" : "'" + providerType + "'") + ")");
            return serverId;
        }

        private static void Website(int serverId, int ownerId)
        {
            Sql(@"INSERT INTO ""website"" (""ownerid"", ""serverid"", ""serverroleid"") VALUES (" + ownerId + ", " + serverId + @",
                  (SELECT max(""serverroleid"") FROM ""serverroles"" WHERE ""serverid"" = " + serverId + "))");
        }

        private void Setting(string name, string value)
        {
            Sql(@"INSERT INTO ""customersetting"" (""settingname"", ""value"", ""customerid"") VALUES ('" + name + "', '" + value + "', " + _profileId + ")");
        }

        private static string Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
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

        #endregion
    }
}
