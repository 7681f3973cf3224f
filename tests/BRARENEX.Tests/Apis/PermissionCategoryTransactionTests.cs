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
    /// sub-category, and an update writes the permissions and the parents' inherit flag.
    /// </summary>
    public class PermissionCategoryTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public PermissionCategoryTransactionTests()
        {
            Sql(@"DROP TABLE IF EXISTS ""permission_category"", ""permission_category_permission"";
                  CREATE TABLE ""permission_category"" (""category_id"" integer primary key, ""permission_category_name"" text, ""parent_category_id"" integer NOT NULL);
                  CREATE TABLE ""permission_category_permission"" (""permission_id"" integer primary key, ""category_id"" integer NOT NULL,
                      ""permission_code"" text, ""permission_name"" text, ""permission_description"" text, ""editable_ind"" boolean NOT NULL, ""inherit_flag"" boolean NOT NULL);
                  INSERT INTO ""permission_category"" VALUES (1, 'Websites', 0), (2, 'Dns', 0), (3, 'Empty', 0);
                  INSERT INTO ""permission_category_permission"" VALUES
                      (10, 1, 'Web.Create', 'Create site', '', true, false),
                      (11, 1, 'Web.Create', 'Create site again', '', true, false),
                      (12, 1, 'Web.Delete', 'Delete site', '', true, false),
                      (20, 2, 'Dns.Edit', 'Edit zone', '', true, false)");
        }

        public void Dispose()
        {
            Sql(@"DROP TABLE IF EXISTS ""permission_category"", ""permission_category_permission""");
        }

        [Fact]
        public void Categories_with_permissions_are_listed_by_name_with_one_entry_per_sub_category()
        {
            var result = new PermissionCategoryTransaction().GetAllPermisssionCategories(new PermissionCategorySearchDto());

            Assert.Equal(2, result.TotalRecords);
            Assert.Equal(new[] { "Dns", "Websites" }, result.PermissionCategories.Select(c => c.CategoryName));
            var web = result.PermissionCategories[1];
            Assert.Equal(new[] { "Create", "Delete" }, web.CategoryPermissions.Select(p => p.SubCategoryName));
            Assert.Equal("Web", web.CategoryPermissions[0].PermissionCode);
            Assert.Equal(10, web.CategoryPermissions[0].PermissionId);
        }

        [Fact]
        public void An_update_writes_each_permission_and_the_parents_inherit_flag()
        {
            new PermissionCategoryTransaction().UpdatePermissions(new PermissionCategoryDto
            {
                CategoryId = 2,
                CategoryPermissions = new List<PermissionCategoryPermissionDto>
                {
                    new PermissionCategoryPermissionDto { PermissionId = 20, PermissionName = "Edit zones", PermissionDescription = "zones", EditableInd = false, PermissionType = "parent", InheritFlag = true },
                    new PermissionCategoryPermissionDto { PermissionId = 12, PermissionName = "Remove site", PermissionDescription = "moved", EditableInd = true, PermissionType = "child", InheritFlag = true }
                }
            });

            var rows = new List<string>();
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(@"SELECT permission_id, category_id, permission_name, editable_ind, inherit_flag FROM ""permission_category_permission"" WHERE permission_id IN (12, 20) ORDER BY permission_id", connection))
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

            Assert.Equal(new[] { "12|2|Remove site|True|False", "20|2|Edit zones|False|True" }, rows);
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
