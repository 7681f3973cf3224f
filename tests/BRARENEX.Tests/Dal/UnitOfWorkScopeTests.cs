using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Dal
{
    /// <summary>
    /// The data kernel against PostgreSQL: the way the transactions work with a table (a scope,
    /// its typed repository, a commit), on the ParkedDomain entity and its table of the schema.
    /// </summary>
    public class UnitOfWorkScopeTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        public UnitOfWorkScopeTests()
        {
            Sql(@"DELETE FROM ""parkeddomain""");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM ""parkeddomain""");
        }

        [Fact]
        public void Committed_scope_keeps_the_insert_and_update_and_a_later_delete()
        {
            int id;
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.GetRepository<ParkedDomain>();
                var domain = new ParkedDomain { ParkedDomainName = "parked.example", AccountId = 7, IsActive = true };
                repository.Insert(domain);
                Assert.True(domain.ParkedDomainId > 0);

                var read = repository.FirstOrDefault(d => d.ParkedDomainName == "parked.example" && d.AccountId == 7);
                Assert.Equal(domain.ParkedDomainId, read.ParkedDomainId);
                read.NumberOfUsers = 3;
                repository.Update(read);
                scope.Commit();
                id = domain.ParkedDomainId;
            }

            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.GetRepository<ParkedDomain>();
                var stored = repository.GetById(id);
                Assert.Equal(3, stored.NumberOfUsers);
                Assert.True(stored.IsActive);
                repository.Delete(stored);
                scope.Commit();
            }

            Assert.Equal(0L, Count());
        }

        [Fact]
        public void Scope_disposed_without_commit_leaves_nothing()
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.GetRepository<ParkedDomain>().Add(new ParkedDomain { ParkedDomainName = "never.example" });
                using (new UnitOfWorkScope())
                {
                    // A scope opened inside joins the outer one: its commit does not end the
                    // outer transaction.
                    DatabaseContext.Repository<ParkedDomain>().Add(new ParkedDomain { ParkedDomainName = "inner.example" });
                    DatabaseContext.Scope.Commit();
                }
                Assert.Equal(2, scope.GetRepository<ParkedDomain>().GetAll().Count());
            }

            Assert.Equal(0L, Count());
        }

        [Fact]
        public void SaveChanges_writes_the_changes_made_to_entities_read_in_the_scope()
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<ParkedDomain>().Add(new ParkedDomain { ParkedDomainName = "tracked.example", NumberOfUsers = 1 });
                scope.SaveChanges();
            }

            using (var scope = new UnitOfWorkScope())
            {
                var domain = scope.Repository<ParkedDomain>().Where(d => d.ParkedDomainName == "tracked.example").Single();
                domain.NumberOfUsers = 5;
                scope.SaveChanges();
            }

            using (var scope = new UnitOfWorkScope())
            {
                Assert.Equal(5, scope.Repository<ParkedDomain>().GetSingle(d => d.ParkedDomainName == "tracked.example").NumberOfUsers);
            }
        }

        private static long Count()
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(@"SELECT count(*) FROM ""parkeddomain""", connection))
            {
                connection.Open();
                return (long)command.ExecuteScalar();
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
