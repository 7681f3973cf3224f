using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Repositories;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Dal
{
    /// <summary>
    /// A stored-procedure repository of 016 through IDatabaseContext: the procedure it names runs as
    /// the PostgreSQL function this test creates, with its parameters passed by name.
    /// </summary>
    public class ProcedureContextTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public ProcedureContextTests()
        {
            Sql(@"CREATE SCHEMA IF NOT EXISTS dbo;
                  DROP TABLE IF EXISTS dbo.web_application_test;
                  CREATE TABLE dbo.web_application_test (app_id serial primary key, app_name text, root_path text, created_by integer);
                  CREATE OR REPLACE FUNCTION dbo.pr_sharepoint_web_application_upsert(
                      INOUT id integer, name text, description text, uuid text, applicationserverid integer,
                      appusername text, apppassword text, targetfolder text, installfolder text, clonedby text,
                      createdby integer, updatedby integer, deploytype text, rootpath text) AS $$
                  BEGIN
                      IF id = 0 THEN
                          INSERT INTO dbo.web_application_test (app_name, root_path, created_by)
                          VALUES (name, rootpath, createdby) RETURNING app_id INTO id;
                      ELSE
                          UPDATE dbo.web_application_test SET app_name = name, root_path = rootpath WHERE app_id = id;
                      END IF;
                  END $$ LANGUAGE plpgsql;");
        }

        public void Dispose()
        {
            Sql(@"DROP FUNCTION IF EXISTS dbo.pr_sharepoint_web_application_upsert(integer, text, text, text, integer, text, text, text, text, text, integer, integer, text, text);
                  DROP TABLE IF EXISTS dbo.web_application_test;");
        }

        [Fact]
        public void AddOrUpdate_runs_the_upsert_function_and_returns_its_id()
        {
            using (var context = new ProcedureContext())
            {
                var repository = new SharePointWebApplicationRepository(context);
                var application = new SharePointWebApplication { SharePointWebApplicationName = "intranet", RootPath = "/sites/a", AddedBy = 4 };

                var id = repository.AddOrUpdate(application);
                Assert.True(id > 0);

                application.SharePointWebApplicationId = id;
                application.RootPath = "/sites/b";
                Assert.Equal(id, repository.AddOrUpdate(application));
                context.SaveChanges();
            }

            using (var scope = new UnitOfWorkScope())
            {
                var row = Assert.Single(scope.Query<Row>("SELECT app_name AS Name, root_path AS RootPath, created_by AS CreatedBy FROM dbo.web_application_test"));
                Assert.Equal("intranet", row.Name);
                Assert.Equal("/sites/b", row.RootPath);
                Assert.Equal(4, row.CreatedBy);
            }
        }

        [Fact]
        public void List_after_Get_on_the_same_repository_sends_no_parameter_left_from_the_Get()
        {
            Sql(@"CREATE SCHEMA IF NOT EXISTS mailadminws;
                  CREATE OR REPLACE FUNCTION mailadminws.getlogrotationbyid(userid integer) RETURNS TABLE (logrotationid integer, adminuser text)
                      AS $$ SELECT userid, 'admin'::text $$ LANGUAGE sql;
                  CREATE OR REPLACE FUNCTION mailadminws.getlogrotations() RETURNS TABLE (logrotationid integer, adminuser text)
                      AS $$ VALUES (1, 'admin'::text), (2, 'host'::text) $$ LANGUAGE sql;");
            try
            {
                using (var context = new ProcedureContext())
                {
                    var repository = new LogRotationRepository(context);
                    Assert.Equal(5, repository.Get(5).LogRotationId);
                    Assert.Equal(new[] { "admin", "host" }, repository.List(null).Select(r => r.AdminUser));
                }
            }
            finally
            {
                Sql(@"DROP FUNCTION IF EXISTS mailadminws.getlogrotationbyid(integer);
                      DROP FUNCTION IF EXISTS mailadminws.getlogrotations();");
            }
        }

        public class Row
        {
            public string Name { get; set; }
            public string RootPath { get; set; }
            public int CreatedBy { get; set; }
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
