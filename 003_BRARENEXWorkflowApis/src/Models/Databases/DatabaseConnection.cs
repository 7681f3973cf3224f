using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BRARENEX.Workflow.Apis.Models.Databases
{
    /// <summary>
    /// A connection to a customer's database on its database server (SQL Server, or MySQL through the MySQL
    /// provider installed on the machine), as the server's administrator.
    /// </summary>
    public class DatabaseConnection
    {
        private readonly DatabaseDto _database;

        public DatabaseConnection(DatabaseDto database)
        {
            _database = database;
        }

        /// <summary>
        /// Runs the SQL on the database and gives the rows it answers (none for a statement that answers none).
        /// </summary>
        public DataTable FetchUsingSql(string sql)
        {
            var isMySql = (_database.Provider ?? string.Empty).ToLowerInvariant().Contains("mysql");
            using (var connection = isMySql ? DbProviderFactories.GetFactory("MySql.Data.MySqlClient").CreateConnection() : new SqlConnection())
            {
                connection.ConnectionString = string.Format("Server={0};Database={1};User Id={2};Password={3}",
                    _database.DatabaseServerName ?? _database.ServerName, _database.DatabaseName, _database.AdminName, _database.AdminPassword);
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    var rows = new DataTable();
                    using (var reader = command.ExecuteReader())
                    {
                        rows.Load(reader);
                    }
                    return rows;
                }
            }
        }
    }
}
