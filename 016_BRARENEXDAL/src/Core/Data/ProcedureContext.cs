using System;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Core.Data
{
    /// <summary>
    /// Runs named procedures as PostgreSQL functions inside a unit of work: its own
    /// <see cref="UnitOfWorkScope"/>, which joins the caller's open scope if there is one. The
    /// work of its commands is committed by SaveChanges and rolled back if it is disposed first.
    /// </summary>
    public class ProcedureContext : IDatabaseContext
    {
        #region Fields

        private readonly UnitOfWorkScope _scope;

        #endregion

        #region Constructors

        public ProcedureContext()
        {
            _scope = new UnitOfWorkScope();
        }

        #endregion

        #region Methods

        public IDatabaseCommand CreateCommand(string procName)
        {
            return new ProcedureCommand(_scope, procName);
        }

        public void SaveChanges()
        {
            _scope.Commit();
        }

        public void Dispose()
        {
            _scope.Dispose();
        }

        #endregion
    }
}
