using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARENEX.DAL.Core.Data;
using Npgsql;
using NpgsqlTypes;

namespace BRARENEX.DAL.Core.SQLHelpers
{
    /// <summary>
    /// The named parameters of one procedure call made through <see cref="SQLHelper"/>; outputs
    /// are read back from it after the call.
    /// </summary>
    public class SqlHelperParameterCollection : List<NpgsqlParameter>
    {
        /// <summary>
        /// Adds a parameter; the type is taken from the value unless given. An output takes no value.
        /// </summary>
        public NpgsqlParameter Add(string name, object value = null, DbType? dbType = null, ParameterDirection direction = ParameterDirection.Input)
        {
            var parameter = new NpgsqlParameter(Db.ParameterName(name), value ?? DBNull.Value) { Direction = direction };
            if (dbType.HasValue) parameter.DbType = dbType.Value;
            Add(parameter);
            return parameter;
        }

        public NpgsqlParameter Add(string name, object value, NpgsqlDbType type, int size)
        {
            var parameter = new NpgsqlParameter(Db.ParameterName(name), type, size) { Value = value ?? DBNull.Value };
            Add(parameter);
            return parameter;
        }

        /// <summary>
        /// The value of the named parameter after the call, null when unset or DBNull.
        /// </summary>
        public int? GetInt32(string name)
        {
            var value = GetValue(name);
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        public object GetValue(string name)
        {
            var parameter = this.FirstOrDefault(p => string.Equals(p.ParameterName, Db.ParameterName(name), StringComparison.OrdinalIgnoreCase));
            if (parameter == null)
            {
                throw new ArgumentException(string.Format("No parameter \"{0}\".", name), nameof(name));
            }
            return parameter.Value is DBNull ? null : parameter.Value;
        }
    }
}
