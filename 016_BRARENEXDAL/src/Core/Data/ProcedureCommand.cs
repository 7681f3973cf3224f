using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using Dapper;
using Npgsql;

namespace BRARENEX.DAL.Core.Data
{
    /// <summary>
    /// One call of a named procedure, run as the PostgreSQL function of that name
    /// (<c>SELECT * FROM name(arg =&gt; value, ...)</c>) with the input parameters passed by name.
    /// Output and InputOutput parameters take their values from the columns of the same name in the
    /// first row the function returns, a ReturnValue parameter from its first column.
    /// </summary>
    public class ProcedureCommand : IDatabaseCommand
    {
        #region Fields

        private readonly UnitOfWorkScope _scope;
        private readonly List<NpgsqlParameter> _parameters = new List<NpgsqlParameter>();

        #endregion

        #region Constructors

        public ProcedureCommand(UnitOfWorkScope scope, string procName)
        {
            _scope = scope;
            CommandText = procName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The procedure's name, as the caller writes it ([dbo].[X] and schema.X both do).
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// Seconds; 0 keeps the connection's default.
        /// </summary>
        public int CommandTimeout { get; set; }

        #endregion

        #region Parameters

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue)
        {
            return Add(paramName, paramType, paramValue, ParameterDirection.Input, 0, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, ParameterDirection direction)
        {
            return Add(paramName, paramType, null, direction, 0, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, ParameterDirection direction)
        {
            return Add(paramName, paramType, paramValue, direction, 0, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, ParameterDirection direction, int size)
        {
            return Add(paramName, paramType, null, direction, size, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size)
        {
            return Add(paramName, paramType, paramValue, ParameterDirection.Input, size, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, ParameterDirection direction)
        {
            return Add(paramName, paramType, paramValue, direction, size, 0);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, byte precision)
        {
            return Add(paramName, paramType, paramValue, ParameterDirection.Input, size, precision);
        }

        public IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, byte precision, ParameterDirection direction)
        {
            return Add(paramName, paramType, paramValue, direction, size, precision);
        }

        private IDbDataParameter Add(string name, DbType type, object value, ParameterDirection direction, int size, byte precision)
        {
            var parameter = new NpgsqlParameter(Db.ParameterName(name), value ?? DBNull.Value)
            {
                DbType = type,
                Direction = direction
            };
            if (size > 0) parameter.Size = size;
            if (precision > 0) parameter.Precision = precision;
            _parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// The parameters of the next call; a command kept for several calls is cleared between them.
        /// </summary>
        public IList<NpgsqlParameter> Parameters => _parameters;

        public IDbDataParameter CreateParameter(string name, object value, DbType type)
        {
            return Add(name, type, value, ParameterDirection.Input, 0, 0);
        }

        public IDbDataParameter CreateParameter(string name, object value, DbType type, int? size)
        {
            return Add(name, type, value, ParameterDirection.Input, size ?? 0, 0);
        }

        public IDbDataParameter CreateParameter(string name, object value, DbType type, ParameterDirection direction)
        {
            return Add(name, type, value, direction, 0, 0);
        }

        /// <summary>
        /// The value of a parameter by name (with or without @), typically an output after the
        /// call; null when it holds DBNull.
        /// </summary>
        public object GetParameter(string p)
        {
            var name = Db.ParameterName(p);
            var parameter = _parameters.FirstOrDefault(x => string.Equals(x.ParameterName, name, StringComparison.OrdinalIgnoreCase));
            if (parameter == null)
            {
                throw new ArgumentException(string.Format("The command has no parameter \"{0}\".", p), nameof(p));
            }
            return parameter.Value is DBNull ? null : parameter.Value;
        }

        public object GetParameterValue(string name)
        {
            return GetParameter(name);
        }

        #endregion

        #region Execution

        /// <summary>
        /// Runs the function and returns its rows; the output parameters are set from the first.
        /// </summary>
        public IList<IDataRecord> ExecuteRecordset()
        {
            using (var command = BuildCommand())
            using (var reader = command.ExecuteReader())
            {
                var records = reader.Cast<IDataRecord>().ToList();
                SetOutputs(records.FirstOrDefault());
                return records;
            }
        }

        /// <summary>
        /// Runs the function and returns its rows as a table; the output parameters are set from
        /// the first.
        /// </summary>
        public DataTable ExecuteTable()
        {
            var table = new DataTable();
            using (var command = BuildCommand())
            using (var reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
            using (var rows = table.CreateDataReader())
            {
                SetOutputs(rows.Read() ? rows : null);
            }
            return table;
        }

        /// <summary>
        /// Runs the function for its effect and its output parameters; returns the number of rows
        /// it returned.
        /// </summary>
        public int Execute()
        {
            return ExecuteRecordset().Count;
        }

        public int ExecuteNonQuery()
        {
            return Execute();
        }

        /// <summary>
        /// Runs the named procedure with the parameters added so far, as Execute().
        /// </summary>
        public int Execute(string procName, CommandType commandType)
        {
            CommandText = procName;
            return Execute();
        }

        /// <summary>
        /// The named procedure's first row as T, or default(T) when it returns none.
        /// </summary>
        public T ExecuteModelObject<T>(string procName, CommandType commandType) where T : new()
        {
            CommandText = procName;
            return FirstOrDefault<T>();
        }

        public EntityCollection<T> ExecuteModelList<T>(string procName, CommandType commandType) where T : BusinessBaseObject, new()
        {
            CommandText = procName;
            return ToList<T>();
        }

        /// <summary>
        /// As ExecuteNonQuery, and traces the procedure's name.
        /// </summary>
        public int ExecuteNonQueryWithLog()
        {
            Trace.WriteLine(CommandText, "BRARENEX.DAL");
            return ExecuteNonQuery();
        }

        /// <summary>
        /// The function's rows as a reader, which the caller disposes; output parameters are not
        /// set this way.
        /// </summary>
        public DbDataReader ExecuteReader()
        {
            return BuildCommand().ExecuteReader(CommandBehavior.Default);
        }

        public DbDataReader ExecuteReaderWithLog()
        {
            Trace.WriteLine(CommandText, "BRARENEX.DAL");
            return ExecuteReader();
        }

        public T FirstOrDefault<T>() where T : new()
        {
            using (var command = BuildCommand())
            using (var reader = command.ExecuteReader())
            {
                return reader.Parse<T>().FirstOrDefault();
            }
        }

        public EntityCollection<T> ToList<T>() where T : BusinessBaseObject, new()
        {
            using (var command = BuildCommand())
            using (var reader = command.ExecuteReader())
            {
                var list = new EntityCollection<T>();
                list.AddRange(reader.Parse<T>());
                return list;
            }
        }

        private NpgsqlCommand BuildCommand()
        {
            if (string.IsNullOrEmpty(CommandText))
            {
                throw new InvalidOperationException("The command names no procedure.");
            }
            var command = new NpgsqlCommand { Connection = (NpgsqlConnection)_scope.Connection, Transaction = (NpgsqlTransaction)_scope.Transaction };
            if (CommandTimeout > 0) command.CommandTimeout = CommandTimeout;
            var arguments = new List<string>();
            foreach (var parameter in _parameters.Where(x => x.Direction == ParameterDirection.Input || x.Direction == ParameterDirection.InputOutput))
            {
                var placeholder = "p" + arguments.Count;
                arguments.Add(Db.Quote(parameter.ParameterName) + " => @" + placeholder);
                var argument = (NpgsqlParameter)parameter.Clone();
                argument.ParameterName = placeholder;
                argument.Direction = ParameterDirection.Input;
                command.Parameters.Add(argument);
            }
            command.CommandText = "SELECT * FROM " + Db.Quote(CommandText) + "(" + string.Join(", ", arguments) + ")";
            return command;
        }

        private void SetOutputs(IDataRecord first)
        {
            foreach (var parameter in _parameters.Where(x => x.Direction != ParameterDirection.Input))
            {
                if (first == null)
                {
                    parameter.Value = DBNull.Value;
                }
                else if (parameter.Direction == ParameterDirection.ReturnValue)
                {
                    parameter.Value = first.FieldCount > 0 ? first.GetValue(0) : DBNull.Value;
                }
                else
                {
                    var ordinal = Enumerable.Range(0, first.FieldCount)
                        .Where(i => string.Equals(first.GetName(i), parameter.ParameterName, StringComparison.OrdinalIgnoreCase))
                        .DefaultIfEmpty(-1).First();
                    parameter.Value = ordinal >= 0 ? first.GetValue(ordinal) : DBNull.Value;
                }
            }
        }

        public void Dispose()
        {
            _parameters.Clear();
        }

        #endregion
    }
}
