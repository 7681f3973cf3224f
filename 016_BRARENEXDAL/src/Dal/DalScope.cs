using System;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL
{
    /// <summary>
    /// Runs the work of a Dal object in the caller's open unit of work, or in a short one of its own.
    /// </summary>
    internal static class DalScope
    {
        /// <summary>
        /// Runs work in the current scope (or a new one, disposed after it); with commit, the scope's changes are
        /// committed (by the outermost scope when it was opened by the caller).
        /// </summary>
        public static T Run<T>(Func<UnitOfWorkScope, T> work, bool commit)
        {
            var current = UnitOfWorkScope.Current;
            var scope = current ?? new UnitOfWorkScope();
            try
            {
                var result = work(scope);
                if (commit)
                {
                    scope.Commit();
                }
                return result;
            }
            finally
            {
                if (current == null)
                {
                    scope.Dispose();
                }
            }
        }
    }
}
