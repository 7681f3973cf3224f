using System;
using System.Data;
using System.Linq;
using BRARENEX.DAL.Core.Data;
using Npgsql;

namespace BRARENEX.DAL.Core.SQLHelpers
{
    /// <summary>
    /// Runs a named procedure, as the PostgreSQL function of that name, on a connection the caller
    /// owns (opened here when closed). Input parameters are passed by name; outputs are read from
    /// the first row's columns of the same name.
    /// </summary>
    public class SQLHelper
    {
        #region Methods

        public void RunSP(NpgsqlConnection conn, string spName, SqlHelperParameterCollection parameters)
        {
            Run(conn, null, spName, parameters);
        }

        /// <summary>
        /// As RunSP, inside a transaction of its own: the call's changes are committed together or
        /// not at all.
        /// </summary>
        public void RunSPwithTransaction(NpgsqlConnection conn, string spName, SqlHelperParameterCollection parameters)
        {
            Open(conn);
            using (var transaction = conn.BeginTransaction())
            {
                Run(conn, transaction, spName, parameters);
                transaction.Commit();
            }
        }

        public DataTable RunSPGetTable(NpgsqlConnection conn, string spName, SqlHelperParameterCollection parameters)
        {
            return Run(conn, null, spName, parameters);
        }

        /// <summary>
        /// A page of rows; totalRecords is the size of the whole result, from the TotalRecords
        /// column the paged functions return (the number of rows when there is none).
        /// </summary>
        public DataTable RunSPGetTable(NpgsqlConnection conn, string spName, SqlHelperParameterCollection parameters, out int totalRecords)
        {
            var table = Run(conn, null, spName, parameters);
            var column = table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, "TotalRecords", StringComparison.OrdinalIgnoreCase));
            totalRecords = column != null && table.Rows.Count > 0 && table.Rows[0][column] != DBNull.Value
                ? Convert.ToInt32(table.Rows[0][column])
                : table.Rows.Count;
            return table;
        }

        private static DataTable Run(NpgsqlConnection conn, NpgsqlTransaction transaction, string spName, SqlHelperParameterCollection parameters)
        {
            Open(conn);
            using (var command = new NpgsqlCommand { Connection = conn, Transaction = transaction })
            {
                var arguments = parameters.Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput).ToList();
                for (int i = 0; i < arguments.Count; i++)
                {
                    var argument = (NpgsqlParameter)arguments[i].Clone();
                    argument.ParameterName = "p" + i;
                    argument.Direction = ParameterDirection.Input;
                    command.Parameters.Add(argument);
                }
                command.CommandText = "SELECT * FROM " + Db.Quote(spName) + "("
                                      + string.Join(", ", arguments.Select((p, i) => Db.Quote(p.ParameterName) + " => @p" + i)) + ")";
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                foreach (var output in parameters.Where(p => p.Direction != ParameterDirection.Input))
                {
                    var column = table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, output.ParameterName, StringComparison.OrdinalIgnoreCase));
                    output.Value = column != null && table.Rows.Count > 0 ? table.Rows[0][column] : DBNull.Value;
                }
                return table;
            }
        }

        private static void Open(NpgsqlConnection conn)
        {
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
        }

        #endregion
    }
}
