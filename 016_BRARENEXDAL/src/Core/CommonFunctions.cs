using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using BRARENEX.DAL.Core.Data;
using Dapper;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Procedure calls of the repositories that build DALProcedureParameter lists. Each call runs,
    /// as the PostgreSQL function of that name, in a unit of work of its own (or the caller's open
    /// one) and commits what it writes.
    /// </summary>
    public static class CommonFunctions
    {
        #region Parameters

        public static DALProcedureParameter MakeInParameter(string name, DbType dbType, object value)
        {
            return new DALProcedureParameter { Name = name, DbType = dbType, Value = value, Direction = ParameterDirection.Input };
        }

        /// <summary>
        /// An input with its declared size (and precision, for numbers).
        /// </summary>
        public static DALProcedureParameter MakeInParameter(string name, DbType dbType, object value, byte? precision, int size)
        {
            var parameter = MakeInParameter(name, dbType, value);
            parameter.Precision = precision;
            parameter.Size = size;
            return parameter;
        }

        public static DALProcedureParameter MakeOutParameter(string name, DbType dbType)
        {
            return new DALProcedureParameter { Name = name, DbType = dbType, Direction = ParameterDirection.Output };
        }

        #endregion

        #region Calls

        /// <summary>
        /// Saves through the procedure; id is its output parameter (the saved row's key), and
        /// isErrorOccured is true when the procedure gave no id back.
        /// </summary>
        public static void AddOrUpdate(string storeProc, List<DALProcedureParameter> parameters, out int id, out bool isErrorOccured)
        {
            object result = null;
            Run(storeProc, parameters, command =>
            {
                command.ExecuteNonQuery();
                var output = parameters.FirstOrDefault(p => p.Direction != ParameterDirection.Input);
                result = output == null ? null : command.GetParameterValue(output.Name);
                return true;
            }, true);
            isErrorOccured = result == null;
            id = isErrorOccured ? IntegerConstant.DefaultValue : Convert.ToInt32(result);
        }

        public static void DeleteEntry(string storeProc, DALProcedureParameter[] parameters)
        {
            Run(storeProc, parameters, command => command.ExecuteNonQuery(), true);
        }

        /// <summary>
        /// The procedure's first row as T (default when none); returns SuccessResult.
        /// </summary>
        public static int GetDataFromStoredProc<T>(string storeProc, DALProcedureParameter[] parameters, out T result)
        {
            result = Run(storeProc, parameters, command =>
            {
                using (var reader = command.ExecuteReader())
                {
                    return reader.Parse<T>().FirstOrDefault();
                }
            }, false);
            return AppConstants.SuccessResult;
        }

        /// <summary>
        /// The procedure's rows as T; recordCount is the size of the whole result, from the
        /// TotalRecords (or TotalCount) column of a paged function, else the number of rows.
        /// Returns SuccessResult.
        /// </summary>
        public static int GetDataFromStoreProcUsingRef<T>(out int recordCount, out IList<T> result, string storeProc, DALProcedureParameter[] parameters)
        {
            var total = 0;
            result = Run(storeProc, parameters, command =>
            {
                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
                var column = table.Columns.Cast<DataColumn>().FirstOrDefault(c =>
                    string.Equals(c.ColumnName, "TotalRecords", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(c.ColumnName, "TotalCount", StringComparison.OrdinalIgnoreCase));
                total = column != null && table.Rows.Count > 0 && !(table.Rows[0][column] is DBNull)
                    ? Convert.ToInt32(table.Rows[0][column])
                    : table.Rows.Count;
                using (var rows = table.CreateDataReader())
                {
                    return (IList<T>)rows.Parse<T>().ToList();
                }
            }, false);
            recordCount = total;
            return AppConstants.SuccessResult;
        }

        public static void LogError(Exception ex)
        {
            Trace.TraceError("BRARENEX.DAL: {0}", ex);
        }

        #endregion

        #region Helpers

        private static TResult Run<TResult>(string storeProc, IEnumerable<DALProcedureParameter> parameters, Func<ProcedureCommand, TResult> call, bool commit)
        {
            using (var scope = new UnitOfWorkScope())
            using (var command = new ProcedureCommand(scope, storeProc))
            {
                foreach (var parameter in parameters)
                {
                    command.AddParameter(parameter.Name, parameter.DbType, parameter.Value, parameter.Size, parameter.Precision ?? 0, parameter.Direction);
                }
                var result = call(command);
                if (commit) scope.Commit();
                return result;
            }
        }

        #endregion
    }
}
