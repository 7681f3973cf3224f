using System;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repositories of the ambient unit of work: code running inside
    /// <c>using (new UnitOfWorkScope())</c> reaches its tables here without being handed the scope.
    /// </summary>
    public static partial class DatabaseContext
    {
        /// <summary>
        /// The innermost open scope; throws when no scope is open, as there is no transaction to
        /// work in.
        /// </summary>
        public static UnitOfWorkScope Scope
        {
            get
            {
                var scope = UnitOfWorkScope.Current;
                if (scope == null)
                {
                    throw new InvalidOperationException("No UnitOfWorkScope is open.");
                }
                return scope;
            }
        }

        public static Repository<T> Repository<T>() where T : class, new()
        {
            return Scope.Repository<T>();
        }
    }
}
