using System;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// The shorthands the <see cref="DALAgent"/> repositories read their rows with.
    /// </summary>
    public static class DalAgentExtensions
    {
        /// <summary>
        /// The callback that reads the rows of the given procedure.
        /// </summary>
        public static DalReaderCallback CB(this RepositoryBase repository, Action<IDataReader> read, DBKeysEnum procedure)
        {
            return new DalReaderCallback(read, procedure);
        }

        /// <summary>
        /// The column's value as text; null for DBNull.
        /// </summary>
        public static string Field(this IDataRecord record, string name)
        {
            return record.Field<string>(name);
        }

        /// <summary>
        /// The column's value as T; DBNull gives default(T).
        /// </summary>
        public static T Field<T>(this IDataRecord record, string name)
        {
            var value = record[name];
            if (value == null || value is DBNull) return default(T);
            if (value is T typed) return typed;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
        }
    }
}
