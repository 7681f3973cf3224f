using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Transactions;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// Permission categories against PostgreSQL: the list groups each category's permissions by
    /// sub-category, and an update writes the permissions, the parents' inherit flag and the role's rights.
    /// </summary>
    public class PermissionCategoryTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public PermissionCategoryTransactionTests()
        {
            Dispose();
            Sql(@"INSERT INTO ""permission_category"" VALUES (9001, 'Websites', 0), (9002, 'Dns', 0), (9003, 'Empty', 0);
                  INSERT INTO ""permission_category_permission"" VALUES
                      (9010, 9001, 'Web.Create', 'Create site', '', true, false),
                      (9011, 9001, 'Web.Create', 'Create site again', '', true, false),
                      (9012, 9001, 'Web.Delete', 'Delete site', '', true, false),
                      (9020, 9002, 'Dns.Edit', 'Edit zone', '', true, false)");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""permission_category_permission"" WHERE permission_id BETWEEN 9000 AND 9099;
                  DELETE FROM ""permission_category"" WHERE category_id BETWEEN 9000 AND 9099;
                  DELETE FROM ""userpermission"" WHERE userroleid = 9099");
        }

        [Fact]
        public void Categories_with_permissions_are_listed_by_name_with_one_entry_per_sub_category()
        {
            var result = new PermissionCategoryTransaction().GetAllPermisssionCategories(new PermissionCategorySearchDto());
            var listed = result.PermissionCategories.Where(c => c.CategoryId > 9000).ToList();

            Assert.Equal(result.PermissionCategories.Count, result.TotalRecords);
            Assert.Equal(new[] { "Dns", "Websites" }, listed.Select(c => c.CategoryName));
            var web = listed[1];
            Assert.Equal(new[] { "Create", "Delete" }, web.CategoryPermissions.Select(p => p.SubCategoryName));
            Assert.Equal("Web", web.CategoryPermissions[0].PermissionCode);
            Assert.Equal(9010, web.CategoryPermissions[0].PermissionId);
            Assert.True(web.CategoryPermissions[0].EditableInd);
        }

        [Fact]
        public void An_update_writes_each_permission_and_the_parents_inherit_flag()
        {
            var status = new PermissionCategoryTransaction().UpdatePermissions(new PermissionCategoryDto
            {
                CategoryId = 9002,
                UserRoleId = 9099,
                CategoryPermissions = new List<PermissionCategoryPermissionDto>
                {
                    new PermissionCategoryPermissionDto { PermissionId = 9020, PermissionName = "Edit zones", PermissionDescription = "zones", EditableInd = false, PermissionType = "parent", InheritFlag = true, IsPermitted = false },
                    new PermissionCategoryPermissionDto { PermissionId = 9012, PermissionName = "Remove site", PermissionDescription = "moved", EditableInd = true, PermissionType = "child", InheritFlag = true, IsPermitted = true }
                }
            });

            var rows = new List<string>();
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(@"SELECT permission_id, category_id, permission_name, editable_ind, inherit_flag FROM ""permission_category_permission"" WHERE permission_id IN (9012, 9020) ORDER BY permission_id", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(string.Join("|", reader.GetInt32(0), reader.GetInt32(1), reader.GetString(2), reader.GetBoolean(3), reader.GetBoolean(4)));
                    }
                }
            }

            Assert.True(status.IsSuccess);
            Assert.Equal(new[] { "9012|9002|Remove site|True|False", "9020|9002|Edit zones|False|True" }, rows);
            // the role's right: "Dns.Edit" taken away clears the updates of its Dns restriction; "Web.Delete" kept adds none
            var listed = new PermissionCategoryTransaction().GetAllPermisssionCategories(new PermissionCategorySearchDto { UserRoleId = 9099 })
                .PermissionCategories.Single(c => c.CategoryId == 9002).CategoryPermissions;
            Assert.Equal(new bool?[] { true, false }, listed.Select(p => p.IsPermitted));
        }

        [Fact]
        public void An_update_gives_each_parent_its_own_inherit_flag()
        {
            new PermissionCategoryTransaction().UpdatePermissions(new PermissionCategoryDto
            {
                CategoryId = 9001,
                CategoryPermissions = new List<PermissionCategoryPermissionDto>
                {
                    new PermissionCategoryPermissionDto { PermissionId = 9010, PermissionName = "Create site", PermissionType = "parent", InheritFlag = true },
                    new PermissionCategoryPermissionDto { PermissionId = 9012, PermissionName = "Delete site", PermissionType = "parent", InheritFlag = false }
                }
            });

            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(@"SELECT string_agg(permission_id || ':' || inherit_flag, ',' ORDER BY permission_id) FROM ""permission_category_permission"" WHERE permission_id IN (9010, 9012)", connection))
            {
                connection.Open();
                Assert.Equal("9010:true,9012:false", command.ExecuteScalar());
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
    }
}
