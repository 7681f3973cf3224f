using System;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Mapper
{
    /// <summary>
    /// One repository operation: its routines run, as PostgreSQL functions, in a unit of work of
    /// its own (or the caller's open one), and what Execute writes is committed when it returns.
    /// </summary>
    public class DbOperation : IDisposable
    {
        #region Fields

        private readonly UnitOfWorkScope _scope;

        #endregion

        #region Constructors

        public DbOperation()
        {
            _scope = new UnitOfWorkScope();
        }

        #endregion

        #region Methods

        public DbRoutine CreateRoutine(string routineName)
        {
            return new DbRoutine(_scope, routineName);
        }

        /// <summary>
        /// Runs the routine and commits; its output parameters are set afterwards.
        /// </summary>
        public int Execute(DbRoutine routine)
        {
            var rows = routine.ExecuteNonQuery();
            _scope.Commit();
            return rows;
        }

        /// <summary>
        /// The routine's first row, or default(T) when it returns none.
        /// </summary>
        public T Get<T>(DbRoutine routine) where T : new()
        {
            return routine.FirstOrDefault<T>();
        }

        public EntityCollection<T> List<T>(DbRoutine routine) where T : BusinessBaseObject, new()
        {
            return routine.ToList<T>();
        }

        public void Dispose()
        {
            _scope.Dispose();
        }

        #endregion
    }
}
