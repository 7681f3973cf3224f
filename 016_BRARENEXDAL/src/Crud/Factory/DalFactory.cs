using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Crud.Factory
{
    /// <summary>
    /// Opens the unit of work the data calls of a transaction run in (UnitOfWorkScopeCreator.Create()):
    /// what its repositories write is kept when it closes.
    /// </summary>
    public static class UnitOfWorkScopeCreator
    {
        public static UnitOfWorkScope Create()
        {
            var scope = new UnitOfWorkScope();
            scope.SetAutoComplete();
            return scope;
        }
    }

    /// <summary>
    /// The hand-written repository of an IXRepository interface, made on a unit of work
    /// (DalFactory.GetRepository&lt;IXRepository&gt;(scope)).
    /// </summary>
    public static class DalFactory
    {
        public static TRepository GetRepository<TRepository>(UnitOfWorkScope scope) where TRepository : class
        {
            return scope.CreateRepository<TRepository>();
        }
    }
}
