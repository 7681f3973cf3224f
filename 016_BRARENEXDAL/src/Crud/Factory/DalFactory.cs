using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Crud.Factory
{
    /// <summary>
    /// Opens the unit of work the data calls of a transaction run in (UnitOfWorkScopeCreator.Create()).
    /// </summary>
    public static class UnitOfWorkScopeCreator
    {
        public static UnitOfWorkScope Create()
        {
            return new UnitOfWorkScope();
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
