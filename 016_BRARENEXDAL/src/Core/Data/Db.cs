using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace BRARENEX.DAL.Core.Data
{
    /// <summary>
    /// The database of BRARENEX: PostgreSQL through Npgsql. The connection string is the one named
    /// "BRARENEX" in the application's configuration (Web.config, or the test assembly's config).
    /// </summary>
    public static class Db
    {
        #region Constants

        public const string ConnectionStringName = "BRARENEX";

        #endregion

        #region Connection

        /// <summary>
        /// Reads the connection string each time, so a changed configuration takes effect on the
        /// next connection.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                var setting = ConfigurationManager.ConnectionStrings[ConnectionStringName];
                if (setting == null || string.IsNullOrEmpty(setting.ConnectionString))
                {
                    throw new ConfigurationErrorsException(string.Format("The connection string \"{0}\" is not configured.", ConnectionStringName));
                }
                return setting.ConnectionString;
            }
        }

        /// <summary>
        /// A new, closed connection; the caller opens and disposes it.
        /// </summary>
        public static DbConnection CreateConnection()
        {
            return new NpgsqlConnection(ConnectionString);
        }

        /// <summary>
        /// A parameter of the database's own type, passed by name (a leading @ is dropped, as
        /// PostgreSQL names carry none).
        /// </summary>
        public static DbParameter CreateParameter(string name, object value)
        {
            return new NpgsqlParameter(ParameterName(name), value ?? DBNull.Value);
        }

        /// <summary>
        /// The PostgreSQL call of a procedure called by name as T-SQL writes it ("[EXEC] Name @a, @b"): the rows of
        /// the function (SELECT * FROM name(@a, @b)) or, for a scalar, its value (SELECT name(@a, @b)); null when
        /// the text is not such a call.
        /// </summary>
        public static string ProcedureCall(string sql, bool scalar)
        {
            var match = _procedureCall.Match(sql ?? string.Empty);
            if (!match.Success || _sqlKeywords.Contains(match.Groups["name"].Value))
            {
                return null;
            }

            var arguments = Regex.Replace(match.Groups["args"].Value, @"\s+", string.Empty).Replace(",", ", ");
            var call = Quote(match.Groups["name"].Value) + "(" + arguments + ")";
            return scalar ? "SELECT " + call : "SELECT * FROM " + call;
        }

        private static readonly Regex _procedureCall = new Regex(
            @"^\s*(?:EXEC(?:UTE)?\s+)?(?<name>[A-Za-z_][A-Za-z0-9_]*)(?:\s+(?<args>@\w+(?:\s*,\s*@\w+)*))?\s*;?\s*$",
            RegexOptions.IgnoreCase);

        private static readonly HashSet<string> _sqlKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "CALL", "VALUES", "TABLE", "BEGIN", "COMMIT", "ROLLBACK"
        };

        public static string ParameterName(string name)
        {
            return string.IsNullOrEmpty(name) ? name : name.TrimStart('@', ':');
        }

        /// <summary>
        /// PostgreSQL has no snapshot or chaos level: snapshot becomes repeatable read, and an
        /// unspecified level the server's default, read committed.
        /// </summary>
        public static IsolationLevel ToSupportedLevel(IsolationLevel level)
        {
            switch (level)
            {
                case IsolationLevel.Snapshot:
                    return IsolationLevel.RepeatableRead;
                case IsolationLevel.Chaos:
                case IsolationLevel.Unspecified:
                    return IsolationLevel.ReadCommitted;
                default:
                    return level;
            }
        }

        /// <summary>
        /// A column value as the given property type: DBNull gives null (the caller keeps the
        /// property's value), enums take their number, the rest converts.
        /// </summary>
        public static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return Enum.ToObject(target, value);
            if (target == typeof(Guid)) return Guid.Parse(value.ToString());
            return Convert.ChangeType(value, target);
        }

        #endregion

        #region Identifiers

        /// <summary>
        /// Identifiers are lower-case and quoted, so names such as user, order or group need no
        /// care; a dotted name is quoted part by part (schema.table).
        /// </summary>
        public static string Quote(string identifier)
        {
            var parts = identifier.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = "\"" + parts[i].Trim('[', ']', '"').ToLowerInvariant().Replace("\"", "\"\"") + "\"";
            }
            return string.Join(".", parts);
        }

        #endregion
    }
}
