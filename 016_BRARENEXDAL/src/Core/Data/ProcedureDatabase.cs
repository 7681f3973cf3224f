using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using Npgsql;

namespace BRARENEX.DAL.Core.Data
{
    /// <summary>
    /// Stored-procedure commands in the Enterprise Library manner: a command names the procedure
    /// and collects its parameters, and runs as the PostgreSQL function of that name through a
    /// <see cref="ProcedureCommand"/> of the repository's context.
    /// </summary>
    public class ProcedureDatabase
    {
        #region Fields

        private readonly Func<ProcedureCommand> _createCommand;

        #endregion

        #region Constructors

        public ProcedureDatabase(Func<ProcedureCommand> createCommand)
        {
            _createCommand = createCommand;
        }

        #endregion

        #region Commands and parameters

        public DbCommand GetStoredProcCommand(string spName)
        {
            return new NpgsqlCommand(spName) { CommandType = CommandType.StoredProcedure };
        }

        public void AddInParameter(DbCommand command, string name, DbType type, object value)
        {
            command.Parameters.Add(new Base.DbParameter(name, value) { DbType = type });
        }

        /// <summary>
        /// An input with its declared size; longer text is cut to the size when sent.
        /// </summary>
        public void AddInParameter(DbCommand command, string name, DbType type, object value, int size)
        {
            command.Parameters.Add(new Base.DbParameter(name, value) { DbType = type, Size = size });
        }

        /// <summary>
        /// An output, filled after the call from the function's result column of the same name.
        /// </summary>
        public void AddOutParameter(DbCommand command, string name, DbType type, int size)
        {
            command.Parameters.Add(new Base.DbParameter(name, null) { DbType = type, Size = size, Direction = ParameterDirection.Output });
        }

        /// <summary>
        /// The value of the named parameter after the call: the output one where the name is used
        /// for an input and an output both; null for DBNull.
        /// </summary>
        public object GetParameterValue(DbCommand command, string name)
        {
            var parameters = command.Parameters.Cast<System.Data.Common.DbParameter>()
                .Where(p => string.Equals(p.ParameterName, Db.ParameterName(name), StringComparison.OrdinalIgnoreCase)).ToList();
            var parameter = parameters.LastOrDefault(p => p.Direction != ParameterDirection.Input) ?? parameters.FirstOrDefault();
            if (parameter == null)
            {
                throw new ArgumentException(string.Format("The command has no parameter \"{0}\".", name), nameof(name));
            }
            return parameter.Value is DBNull ? null : parameter.Value;
        }

        #endregion

        #region Execution

        /// <summary>
        /// Runs the procedure; returns the number of rows the function returned. Output parameters
        /// are set from the first.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command)
        {
            using (var call = Prepare(command))
            {
                return call.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The function's rows; the caller disposes the reader.
        /// </summary>
        public DbDataReader ExecuteReader(DbCommand command)
        {
            return Prepare(command).ExecuteReader();
        }

        private ProcedureCommand Prepare(DbCommand command)
        {
            var call = _createCommand();
            call.CommandText = command.CommandText;
            if (command.CommandTimeout > 0 && command.CommandTimeout != 30) call.CommandTimeout = command.CommandTimeout;
            foreach (NpgsqlParameter parameter in command.Parameters)
            {
                // An input and an output may share a name (the key sent in and read back): the
                // input is the argument, the output takes the result column.
                call.Parameters.Add(parameter);
            }
            return call;
        }

        #endregion
    }
}
