using BRARENEX.DAL.Core;

namespace BRARENEX.DAL
{
    /// <summary>
    /// Units of work for the statements run on their own, as a log entry is written: each one commits when it is
    /// disposed.
    /// </summary>
    public static class UOWManager
    {
        /// <summary>
        /// A unit of work at the given isolation level (snapshot runs as repeatable read) that commits on dispose.
        /// </summary>
        public static UnitOfWorkScope GetUnitOfWorkScope(BRARENEX.DAL.Transactions.IsolationLevel isolationLevel)
        {
            var scope = new UnitOfWorkScope((System.Data.IsolationLevel)isolationLevel);
            scope.SetAutoComplete();
            return scope;
        }
    }
}

namespace BRARENEX.DAL.Transactions
{
    /// <summary>
    /// The isolation levels a unit of work is asked for, by the values of System.Data.IsolationLevel.
    /// </summary>
    public enum IsolationLevel
    {
        ReadUncommitted = System.Data.IsolationLevel.ReadUncommitted,
        ReadCommitted = System.Data.IsolationLevel.ReadCommitted,
        RepeatableRead = System.Data.IsolationLevel.RepeatableRead,
        Serializable = System.Data.IsolationLevel.Serializable,
        Snapshot = System.Data.IsolationLevel.Snapshot
    }
}
