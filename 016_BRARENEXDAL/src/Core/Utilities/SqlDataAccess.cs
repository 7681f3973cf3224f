using System;
using System.Collections.Generic;
using System.Data;
using BRARENEX.DAL.Core.Data;
using Npgsql;

namespace BRARENEX.DAL.Core.Utilities
{
    /// <summary>
    /// One call of a named procedure, run as the PostgreSQL function of that name in a unit of
    /// work of its own (or the caller's open one) and committed when it returns. Outputs are read
    /// from the first row's columns of the same names.
    /// </summary>
    public class SqlDataAccess
    {
        #region Fields

        private readonly string _procedureName;
        private readonly List<NpgsqlParameter> _parameters = new List<NpgsqlParameter>();
        private readonly Dictionary<string, object> _outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Constructors

        /// <summary>
        /// The command type is always a stored procedure here; the name is the procedure's.
        /// </summary>
        public SqlDataAccess(string procedureName, CommandType commandType)
        {
            _procedureName = procedureName;
        }

        /// <summary>
        /// isStoredProcedure: the name is a procedure's, as for every caller.
        /// </summary>
        public SqlDataAccess(string procedureName, bool isStoredProcedure)
        {
            _procedureName = procedureName;
        }

        #endregion

        #region Parameters

        public void AddInputParameter(string name, object value)
        {
            _parameters.Add(new NpgsqlParameter(Db.ParameterName(name), value ?? DBNull.Value));
        }

        /// <summary>
        /// A parameter of the given type and direction; a null size leaves it to the type.
        /// </summary>
        public void AddInputParameter(string name, object value, DbType dbType, int? size, ParameterDirection direction)
        {
            var parameter = new NpgsqlParameter(Db.ParameterName(name), value ?? DBNull.Value) { DbType = dbType, Direction = direction };
            if (size.HasValue) parameter.Size = size.Value;
            _parameters.Add(parameter);
        }

        /// <summary>
        /// The output's value after the call (DBNull when the function returned none).
        /// </summary>
        public object GetOutputParameter(string name)
        {
            object value;
            return _outputs.TryGetValue(Db.ParameterName(name), out value) ? value : DBNull.Value;
        }

        #endregion

        #region Execution

        public int ExecuteNonQuery()
        {
            return ExecuteDataSet().Tables[0].Rows.Count;
        }

        /// <summary>
        /// The function's rows as the first table of a data set.
        /// </summary>
        public DataSet ExecuteDataSet()
        {
            using (var scope = new UnitOfWorkScope())
            using (var command = new ProcedureCommand(scope, _procedureName))
            {
                foreach (var parameter in _parameters)
                {
                    command.Parameters.Add(parameter);
                }
                var data = new DataSet();
                data.Tables.Add(command.ExecuteTable());
                scope.Commit();
                foreach (var parameter in _parameters)
                {
                    if (parameter.Direction != ParameterDirection.Input)
                    {
                        _outputs[parameter.ParameterName] = parameter.Value;
                    }
                }
                return data;
            }
        }

        #endregion
    }
}
