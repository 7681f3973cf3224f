using System;
using System.Data;
using System.Data.Common;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL
{
    /// <summary>
    /// Commands on the staging schema, where inbound files are loaded before they are read: the
    /// buffer table and the bulk copy into a staging table. Holds one open connection.
    /// </summary>
    public class ExecuteCommands : IDisposable
    {
        #region Constants

        /// <summary>
        /// The staging buffer table, made from the columns of the first file loaded.
        /// </summary>
        public const string BufferTableName = "staging.buffer";

        #endregion

        private readonly DbConnection _connection;

        public ExecuteCommands()
        {
            _connection = Db.CreateConnection();
            _connection.Open();
        }

        /// <summary>
        /// Creates the buffer table when it does not exist. columns is a list of "name type," entries,
        /// each ending with a comma; the table's own load time closes the list.
        /// </summary>
        public void CreateBufferTable(string columns)
        {
            using (var command = _connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS " + Db.Quote(BufferTableName) + " (" + columns + " loadedon timestamp NOT NULL DEFAULT now())";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A bulk copy into a table of the staging schema, over this connection.
        /// </summary>
        public StagingBulkCopy GetInboundStagingBulkCopy()
        {
            return new StagingBulkCopy(this, _connection);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }

    /// <summary>
    /// Writes the rows of a table into DestinationTableName in one transaction, each value into the
    /// column of the same name; disposing it disposes its commands' connection.
    /// </summary>
    public class StagingBulkCopy : IDisposable
    {
        private readonly IDisposable _owner;
        private readonly DbConnection _connection;

        internal StagingBulkCopy(IDisposable owner, DbConnection connection)
        {
            _owner = owner;
            _connection = connection;
        }

        public string DestinationTableName { get; set; }

        public void WriteToServer(DataTable table)
        {
            var columns = new string[table.Columns.Count];
            var values = new string[table.Columns.Count];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = Db.Quote(table.Columns[i].ColumnName);
                values[i] = "@p" + i;
            }
            var sql = "INSERT INTO " + Db.Quote(DestinationTableName) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";

            using (var transaction = _connection.BeginTransaction())
            {
                foreach (DataRow row in table.Rows)
                {
                    using (var command = _connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = sql;
                        for (int i = 0; i < columns.Length; i++)
                        {
                            command.Parameters.Add(Db.CreateParameter("p" + i, row[i]));
                        }
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        public void Dispose()
        {
            _owner.Dispose();
        }
    }
}
