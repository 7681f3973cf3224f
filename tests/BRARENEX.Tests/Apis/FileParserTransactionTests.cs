using System;
using System.Data;
using System.IO;
using System.Linq;
using BRARENEX.Workflow.Apis.Transactions;
using Npgsql;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The IaaS bucket's file parser: a usage file read in chunks (its header skipped, one field a row
    /// by a cursor that wraps), and a chunk's table written into the staging schema of PostgreSQL.
    /// </summary>
    public class FileParserTransactionTests : IDisposable
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=brarenex_test;Username=brarenex;Password=brarenex;Enlist=false";

        private readonly string _file = Path.Combine(Path.GetTempPath(), "fileparser-" + Guid.NewGuid().ToString("N") + ".csv");

        public FileParserTransactionTests()
        {
            Sql(@"DROP TABLE IF EXISTS staging.buffer, staging.usage");
        }

        public void Dispose()
        {
            File.Delete(_file);
            Sql(@"DROP TABLE IF EXISTS staging.buffer, staging.usage");
        }

        [Fact]
        public void A_file_is_read_one_field_a_row_after_its_header_and_a_header_alone_gives_nothing()
        {
            File.WriteAllText(_file, "vm,hours,cost\nweb01,10,1.5\nweb02,20,2.5\n\"db,01\",30,3.5\nweb04,40,4.5\n");

            var chunk = Assert.Single(new FileParserTransaction().GetFileData(_file).ToList());
            Assert.Equal(_file, chunk.SourceName);
            Assert.Equal(new[] { "web01", "20", "3.5", "web04" }, chunk.ChunkData);

            File.WriteAllText(_file, "vm,hours,cost\n");
            Assert.Empty(new FileParserTransaction().GetFileData(_file));
        }

        [Fact]
        public void A_chunk_makes_the_staging_buffer_and_writes_a_row_a_column_into_its_table()
        {
            Sql(@"CREATE TABLE staging.usage (vm text, hours text, cost text)");
            var table = new DataTable();
            table.Columns.Add("vm");
            table.Columns.Add("hours");
            table.Columns.Add("cost");
            table.Rows.Add("web01", "10", "1.5");

            new FileParserTransaction().WriteChunkData(table, "usage");

            Assert.Equal(1L, Scalar(@"SELECT count(*) FROM information_schema.tables WHERE table_schema = 'staging' AND table_name = 'buffer'"));
            Assert.Equal(3L, Scalar(@"SELECT count(*) FROM staging.usage WHERE vm IS NULL AND hours IS NULL AND cost IS NULL"));
        }

        private static void Sql(string sql)
        {
            Scalar(sql);
        }

        private static object Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
