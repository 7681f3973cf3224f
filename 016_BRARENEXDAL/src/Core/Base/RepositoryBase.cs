using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Dapper;
using BRARENEX.DAL.Core.Data;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Core.Base
{    
    /// <summary>
    /// Gives derived repositories a shared database context, set once through the constructor.
    /// </summary>
    public class RepositoryBase
    {
        protected IDatabaseContext DbContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            // The setter is private, so the context cannot be swapped after construction; a null
            // context is stored as it is.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepositoryBase(IDatabaseContext dbContext)
        {
            DbContext = dbContext;
        }

        #region Commands

        private ProcedureCommand _dbCommand;

        /// <summary>
        /// The command timeout, in seconds, of the calls that work through many rows: the DbTimeout
        /// app setting, else 0 (the connection's default).
        /// </summary>
        protected int DbTimeout
        {
            get
            {
                int timeout;
                return int.TryParse(System.Configuration.ConfigurationManager.AppSettings["DbTimeout"], out timeout) ? timeout : 0;
            }
        }

        /// <summary>
        /// The command this repository reuses for its calls; each call clears its parameters first.
        /// </summary>
        protected ProcedureCommand DbCommand => _dbCommand ?? (_dbCommand = CreateCommand());

        /// <summary>
        /// A procedure command of this repository's context; the caller sets its CommandText.
        /// </summary>
        protected ProcedureCommand CreateCommand()
        {
            return (ProcedureCommand)DbContext.CreateCommand(null);
        }

        /// <summary>
        /// As CreateCommand(), with the command timeout in seconds.
        /// </summary>
        protected ProcedureCommand CreateCommand(int timeout)
        {
            var command = CreateCommand();
            command.CommandTimeout = timeout;
            return command;
        }

        protected int ExecuteNonQueryWithLog(ProcedureCommand command)
        {
            return command.ExecuteNonQueryWithLog();
        }

        /// <summary>
        /// The named column's value as T; DBNull gives default(T).
        /// </summary>
        protected static T GetFieldValue<T>(IDataRecord record, string columnName)
        {
            var value = record[columnName];
            if (value == null || value is DBNull) return default(T);
            if (value is T typed) return typed;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type));
        }

        /// <summary>
        /// The procedure name as the repositories pass it on: bracketed, in the default schema.
        /// </summary>
        protected static string WrapSpName(string spName)
        {
            return "[" + spName + "]";
        }

        protected static DbParameter CreateParameter(string name, object value, DbType type)
        {
            return CreateParameter(name, value, type, ParameterDirection.Input);
        }

        protected static DbParameter CreateParameter(string name, object value, DbType type, ParameterDirection direction)
        {
            return new DbParameter(name, value) { DbType = type, Direction = direction };
        }

        /// <summary>
        /// The parameter that carries the key of an entity of type T, in and (InputOutput) back out.
        /// </summary>
        protected static DbParameter CreateParameter<T>(string name, object value, DbType type, ParameterDirection direction)
            where T : BusinessBaseObject
        {
            return CreateParameter(name, value, type, direction);
        }

        /// <summary>
        /// Runs the procedure; returns the value of its first output parameter (the key an upsert
        /// writes back), or the number of rows it returned when it has none.
        /// </summary>
        protected object ExecuteNonQuery(string spName, params DbParameter[] parameters)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = spName;
                AddParameters(command, parameters);
                var rows = command.ExecuteNonQuery();
                var output = Array.Find(parameters, p => p.Direction != ParameterDirection.Input);
                return output != null ? command.GetParameterValue(output.ParameterName) : rows;
            }
        }

        /// <summary>
        /// Runs the procedure and maps each row it returns.
        /// </summary>
        protected EntityCollection<T> ExecuteReader<T>(string spName, Func<IDataRecord, T> map, params DbParameter[] parameters)
            where T : BusinessBaseObject, new()
        {
            using (var command = CreateCommand())
            {
                command.CommandText = spName;
                AddParameters(command, parameters);
                var list = new EntityCollection<T>();
                foreach (var record in command.ExecuteRecordset())
                {
                    list.Add(map(record));
                }
                return list;
            }
        }

        #region Stored procedure commands

        private ProcedureDatabase _dbManager;

        /// <summary>
        /// Enterprise Library style commands over this repository's context.
        /// </summary>
        protected ProcedureDatabase dbManager => _dbManager ?? (_dbManager = new ProcedureDatabase(CreateCommand));

        protected System.Data.Common.DbCommand GetStoredProcCommand(string spName)
        {
            return dbManager.GetStoredProcCommand(spName);
        }

        protected void AddInParameter(System.Data.Common.DbCommand command, string name, DbType type, object value)
        {
            dbManager.AddInParameter(command, name, type, value);
        }

        protected void AddOutParameter(System.Data.Common.DbCommand command, string name, DbType type, int size)
        {
            dbManager.AddOutParameter(command, name, type, size);
        }

        protected object GetParameterValue(System.Data.Common.DbCommand command, string name)
        {
            return dbManager.GetParameterValue(command, name);
        }

        protected int ExecuteNonQuery(System.Data.Common.DbCommand command)
        {
            return dbManager.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Adds an input parameter for each scalar property of the criteria object, named after the
        /// property, so the list procedure can filter on any of them.
        /// </summary>
        protected void AddInParameters(System.Data.Common.DbCommand command, Type type, object criteria)
        {
            foreach (var property in type.GetProperties())
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || !EntityMap.IsScalar(property.PropertyType)) continue;
                command.Parameters.Add(new DbParameter(property.Name, criteria == null ? null : property.GetValue(criteria)));
            }
        }

        /// <summary>
        /// Runs the procedure and maps the row at rowIndex (the first by default) to the given
        /// entity type by column name; null when there is no such row.
        /// </summary>
        protected object ExecuteAndMap(System.Data.Common.DbCommand command, Type type, int rowIndex = 0)
        {
            using (var reader = dbManager.ExecuteReader(command))
            {
                return reader.Parse(type).Skip(rowIndex).FirstOrDefault();
            }
        }

        /// <summary>
        /// Runs the procedure and maps every row into a new collection of the given type.
        /// </summary>
        protected TCollection ExecuteAndMapToCollection<T, TEnumerable, TCollection>(System.Data.Common.DbCommand command)
            where TEnumerable : IEnumerable<T>
            where TCollection : ICollection<T>, new()
        {
            var collection = new TCollection();
            using (var reader = dbManager.ExecuteReader(command))
            {
                foreach (var item in reader.Parse<T>())
                {
                    collection.Add(item);
                }
            }
            return collection;
        }

        #endregion

        #region Resource filters

        /// <summary>
        /// Adds the search pairs (property name, value) as one JSON parameter of the given name:
        /// [{"Key":..., "Value":...}, ...].
        /// </summary>
        protected void ApplyWhereCondition(IEnumerable<KeyValuePair<string, string>> filters, ref System.Data.Common.DbCommand command, string parameterName)
        {
            dbManager.AddInParameter(command, "@" + parameterName, DbType.String, Newtonsoft.Json.JsonConvert.SerializeObject(filters));
        }

        /// <summary>
        /// The ids of the components a resource keeps, comma-separated, so the delete procedure can
        /// remove the others; empty when none of them is saved yet.
        /// </summary>
        protected void RemoveResourceWhereClause(ref System.Data.Common.DbCommand command, IEnumerable<Entities.CResourceResourceComponent> keptComponents, ref string ids)
        {
            ids = string.Join(",", keptComponents.Where(c => c.ID > 0).Select(c => c.ID));
        }

        #endregion

        #region Parameter arrays

        /// <summary>
        /// The slots an Init*DbParams array offers; a call fills the ones it needs and the empty
        /// ones are not sent.
        /// </summary>
        private const int DbParamSlots = 40;

        private string _spName;

        /// <summary>
        /// Starts a call of the named procedure: the procedure is remembered for the next
        /// ExecuteNonQuery/ExecuteReader and an empty parameter array is returned to fill.
        /// </summary>
        protected DbParameter[] InitAddOrUpdateDbParams(string spName, BusinessBaseObject entity)
        {
            return InitDbParams(spName);
        }

        protected DbParameter[] InitDeleteDbParams(string spName, int deletedBy)
        {
            return InitDbParams(spName);
        }

        protected DbParameter[] InitGetDbParams(string spName)
        {
            return InitDbParams(spName);
        }

        protected DbParameter[] InitListDbParams(string spName)
        {
            return InitDbParams(spName);
        }

        protected DbParameter[] InitListWithPagingDbParams(string spName)
        {
            return InitDbParams(spName);
        }

        private DbParameter[] InitDbParams(string spName)
        {
            _spName = spName;
            return new DbParameter[DbParamSlots];
        }

        protected DbParameter GetDbParam(string name, DbType type, object value)
        {
            return CreateParameter(name, value, type);
        }

        protected DbParameter GetDbParam(string name, DbType type, object value, int size)
        {
            var parameter = CreateParameter(name, value, type);
            parameter.Size = size;
            return parameter;
        }

        /// <summary>
        /// Runs the procedure started by the last Init*DbParams call; returns the int the function
        /// returns (the saved row's key for an upsert), 0 when it returns none.
        /// </summary>
        protected int ExecuteNonQuery(DbParameter[] dbParams)
        {
            using (var command = CreateCommand())
            {
                command.CommandText = _spName;
                AddParameters(command, dbParams);
                var result = command.AddParameter("ReturnValue", DbType.Int32, ParameterDirection.ReturnValue);
                command.ExecuteNonQuery();
                return result.Value == null || result.Value is DBNull ? 0 : Convert.ToInt32(result.Value);
            }
        }

        /// <summary>
        /// Runs the procedure started by the last Init*DbParams call and returns its rows; the
        /// caller closes the reader.
        /// </summary>
        protected IDataReader ExecuteReader(DbParameter[] dbParams)
        {
            var command = CreateCommand();
            command.CommandText = _spName;
            AddParameters(command, dbParams);
            return command.ExecuteReader();
        }

        #endregion

        #region Connections and rows

        /// <summary>
        /// A new connection to the database, for a repository that manages its own; the caller
        /// disposes it.
        /// </summary>
        protected Npgsql.NpgsqlConnection CreateConnection()
        {
            return (Npgsql.NpgsqlConnection)Db.CreateConnection();
        }

        /// <summary>
        /// Adds the criteria's sort settings (SortBy, SortOrder) as parameters, where it has them.
        /// </summary>
        protected static void AddOrderBy(SQLHelpers.SqlHelperParameterCollection parameters, object criteria)
        {
            AddCriteria(parameters, criteria, "SortBy", "SortOrder");
        }

        /// <summary>
        /// Adds the criteria's page (CurrentPage, PageSize) as parameters, where it has them.
        /// </summary>
        protected static void AddPaging(SQLHelpers.SqlHelperParameterCollection parameters, object criteria)
        {
            AddCriteria(parameters, criteria, "CurrentPage", "PageSize");
        }

        private static void AddCriteria(SQLHelpers.SqlHelperParameterCollection parameters, object criteria, params string[] names)
        {
            foreach (var name in names)
            {
                var property = criteria?.GetType().GetProperty(name);
                if (property != null)
                {
                    parameters.Add("@" + name, property.GetValue(criteria));
                }
            }
        }

        /// <summary>
        /// Column values of a row; DBNull gives the type's default.
        /// </summary>
        protected static int GetInt(DataRow row, string columnName)
        {
            return row[columnName] is DBNull ? 0 : Convert.ToInt32(row[columnName]);
        }

        protected static int? GetNullableInt(DataRow row, string columnName)
        {
            return row[columnName] is DBNull ? (int?)null : Convert.ToInt32(row[columnName]);
        }

        protected static long GetLong(DataRow row, string columnName)
        {
            return row[columnName] is DBNull ? 0L : Convert.ToInt64(row[columnName]);
        }

        protected static bool GetBoolean(DataRow row, string columnName)
        {
            return !(row[columnName] is DBNull) && Convert.ToBoolean(row[columnName]);
        }

        protected static string GetString(DataRow row, string columnName)
        {
            return row[columnName] is DBNull ? null : Convert.ToString(row[columnName]);
        }

        protected static DateTime GetDateTime(DataRow row, string columnName)
        {
            return row[columnName] is DBNull ? DateTime.MinValue : Convert.ToDateTime(row[columnName]);
        }

        #endregion

        /// <summary>
        /// Fills the entity's writable properties named like the row's columns (case-insensitive);
        /// DBNull leaves a property as it is.
        /// </summary>
        protected static void LoadObject(BusinessBaseObject entity, DataRow row)
        {
            var properties = entity.GetType().GetProperties();
            foreach (DataColumn column in row.Table.Columns)
            {
                var value = row[column];
                var property = Array.Find(properties, p => p.CanWrite && p.GetSetMethod() != null
                                                           && string.Equals(p.Name, column.ColumnName, StringComparison.OrdinalIgnoreCase));
                if (property != null && !(value is DBNull))
                {
                    property.SetValue(entity, Db.ConvertValue(value, property.PropertyType));
                }
            }
        }

        #region Column readers

        /// <summary>
        /// Column values as read from a reader; DBNull gives 0, null or DateTime.MinValue.
        /// </summary>
        protected int GetInt32(object value)
        {
            return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
        }

        protected int GetInteger(object value)
        {
            return GetInt32(value);
        }

        protected string GetString(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value);
        }

        protected DateTime GetDateTime(object value)
        {
            return value == null || value is DBNull ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        #endregion

        private static void AddParameters(ProcedureCommand command, IEnumerable<DbParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                if (parameter == null) continue;
                command.Parameters.Add(parameter);
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetSystemName(string displayName)
        {
            return null;
        }
    }
}
