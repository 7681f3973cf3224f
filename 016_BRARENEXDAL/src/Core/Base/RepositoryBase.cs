using System;
using System.Data;
using System.Runtime.CompilerServices;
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

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetSystemName(string displayName)
        {
            return null;
        }
    }
}
