using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Dal
{
    /// <summary>
    /// UnitOfWork.FindBy&lt;T&gt; (the reads Office365MailboxTransaction makes through Uow) against
    /// PostgreSQL, on the Country entity and a table made for it here.
    /// </summary>
    public class UnitOfWorkFindByTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public UnitOfWorkFindByTests()
        {
            Sql(@"DROP TABLE IF EXISTS ""country"";
                  CREATE TABLE ""country"" (""countryid"" integer primary key, ""countryname"" text);
                  INSERT INTO ""country"" VALUES (1, 'Australia'), (2, 'Austria'), (3, 'Belgium')");
        }

        public void Dispose()
        {
            Sql(@"DROP TABLE IF EXISTS ""country""");
        }

        [Fact]
        public void An_unused_unit_of_work_reads_in_a_short_scope_of_its_own()
        {
            var found = new UnitOfWork().FindBy<Country>(c => c.CountryName.StartsWith("Aus"));

            Assert.Equal(new[] { 1, 2 }, found.Select(c => c.CountryId).OrderBy(id => id).ToArray());
            // the unit of work was never disposed, yet no scope is left open
            Assert.Null(UnitOfWorkScope.Current);
        }

        [Fact]
        public void Inside_an_open_scope_it_reads_what_that_scope_has_written()
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Execute(@"INSERT INTO ""country"" VALUES (4, 'Austral Islands')", null);

                var found = new UnitOfWork().FindBy<Country>(c => c.CountryName.StartsWith("Austral"));

                Assert.Equal(new[] { 1, 4 }, found.Select(c => c.CountryId).OrderBy(id => id).ToArray());
                Assert.Same(scope, UnitOfWorkScope.Current);
            }

            // the scope was not committed: the row is gone
            Assert.Single(new UnitOfWork().FindBy<Country>(c => c.CountryName.StartsWith("Austral")));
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
