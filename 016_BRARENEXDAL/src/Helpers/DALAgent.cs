using System;
using System.Data;
using BRARENEX.Common.Enums;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// Runs one repository operation's procedures, as PostgreSQL functions, in a unit of work of its
    /// own (or in the caller's open one): what a call writes is committed when it returns.
    /// </summary>
    public class DALAgent : IDisposable
    {
        #region Fields

        private readonly UnitOfWorkScope _scope;

        #endregion

        #region Constructors

        public DALAgent()
        {
            _scope = new UnitOfWorkScope();
        }

        #endregion

        #region Parameters

        public IDalParameter CreateParameter(string name, object value, DbType type, int size, ParameterDirection direction)
        {
            return new DalParameter(name, value) { DbType = type, Size = size, Direction = direction };
        }

        public IDalParameter CreateParameter(string name, object value, DbType type, ParameterDirection direction)
        {
            return new DalParameter(name, value) { DbType = type, Direction = direction };
        }

        #endregion

        #region Execution

        /// <summary>
        /// Runs the procedure and commits; returns the number of rows the function returned.
        /// </summary>
        public int ExecuteSP(string spName, IDalParameter[] parameters)
        {
            using (var command = Prepare(spName, parameters))
            {
                var rows = command.ExecuteNonQuery();
                _scope.Commit();
                return rows;
            }
        }

        /// <summary>
        /// Runs the procedure and commits; returns the function's value (its first column).
        /// </summary>
        public object ExecuteSPReturnValue(string spName, IDalParameter[] parameters)
        {
            using (var command = Prepare(spName, parameters))
            {
                var result = command.AddParameter("ReturnValue", DbType.Object, ParameterDirection.ReturnValue);
                command.ExecuteNonQuery();
                _scope.Commit();
                return result.Value is DBNull ? null : result.Value;
            }
        }

        /// <summary>
        /// Runs the callback's procedure and hands its rows to the callback.
        /// </summary>
        public void ExecuteSPReader(DalReaderCallback callback, IDalParameter[] parameters)
        {
            using (var command = Prepare(callback.Procedure.ToDescriptionString(), parameters))
            using (var reader = command.ExecuteReader())
            {
                callback.Read(reader);
            }
        }

        private ProcedureCommand Prepare(string spName, IDalParameter[] parameters)
        {
            var command = new ProcedureCommand(_scope, spName);
            foreach (var parameter in parameters)
            {
                command.Parameters.Add((DalParameter)parameter);
            }
            return command;
        }

        #endregion

        public void Dispose()
        {
            _scope.Dispose();
        }
    }
}
