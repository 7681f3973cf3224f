using System.Data.Common;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// SQL text a domain service runs as it stands (ExecuteRawSQLQuery) on a unit of work's own
    /// connection, so it takes part in the unit of work's transaction. TContext names the
    /// database, as in UnitOfWorkScope&lt;TContext&gt;.
    /// </summary>
    public class Statement<TContext>
    {
        public string QueryString { get; set; }
        public DbConnection Connection { get; set; }
        public ExecutionType ExecutionType { get; set; }
        public MethodName ExecutionMethod { get; set; }
    }

    /// <summary>
    /// What the statement does: NoneQuery changes rows and reads none back.
    /// </summary>
    public enum ExecutionType
    {
        NoneQuery
    }

    /// <summary>
    /// How the statement is run: ExecuteScalar answers the first column of the first row.
    /// </summary>
    public enum MethodName
    {
        ExecuteScalar
    }

    /// <summary>
    /// The database context that callers name in UnitOfWorkScope&lt;DatabaseEntity&gt; and
    /// Statement&lt;DatabaseEntity&gt;; the kernel keeps one database, so the name only marks
    /// which context the caller means.
    /// </summary>
    public class DatabaseEntity
    {
    }
}
