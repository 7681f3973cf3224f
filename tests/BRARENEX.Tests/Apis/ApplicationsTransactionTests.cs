using System;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Transactions;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// ApplicationsTransaction's settings against PostgreSQL, the host being the first user of the
    /// host's role (user 1).
    /// </summary>
    public class ApplicationsTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";
        private const string Cleanup = @"DELETE FROM ""siteproconfig""";

        private readonly ApiServer _server = new ApiServer();
        private readonly ApplicationsTransaction _transaction = new ApplicationsTransaction();

        public ApplicationsTransactionTests()
        {
            Sql(Cleanup);
        }

        public void Dispose()
        {
            Sql(Cleanup);
            _server.Dispose();
        }

        [Fact]
        public void A_user_without_settings_of_their_own_gets_the_hosts_until_they_save_their_own()
        {
            _transaction.SaveSiteproConf(new SiteproDto { UserId = 1, Url = "http://127.0.0.1:1/builder", UserName = "host", Password = "Host-pass1", IsEnable = true });

            var inherited = _transaction.GetSiteproDetails(5);
            var own = _transaction.SaveSiteproConf(new SiteproDto { UserId = 5, Url = "http://127.0.0.1:2/builder", UserName = "reseller", Password = "Own-pass1", IsEnable = false });
            var back = _transaction.SaveSiteproConf(new SiteproDto { UserId = 5, Url = "http://127.0.0.1:2/builder", UseHostSettings = true });

            Assert.True(inherited.UseHostSettings);
            Assert.Equal("http://127.0.0.1:1/builder", inherited.Url);
            Assert.True(inherited.IsHostEnable);
            Assert.Equal("reseller", own.UserName);
            Assert.False(own.IsEnable);
            Assert.True(own.IsHostEnable);
            Assert.Equal("host", back.UserName);
            Assert.Equal(2L, Scalar<long>(@"SELECT count(*) FROM ""siteproconfig"""));
        }

        #region Helpers

        private static void Sql(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static T Scalar<T>(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return (T)command.ExecuteScalar();
            }
        }

        #endregion
    }
}
