using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using BRARENEX.DAL.Core.Data;
using Dapper;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// A unit of work: one connection and one transaction, kept as the ambient scope of the
    /// current flow so code further down (<see cref="DatabaseContext"/>) works in it without being
    /// handed it. A scope opened inside another joins it: it shares the outer connection and
    /// transaction, and only the outermost scope commits or rolls back.
    /// Commit (and its other names) writes the tracked changes and commits; what follows runs in
    /// a new transaction. Disposing without a commit rolls back.
    /// </summary>
    public partial class UnitOfWorkScope : IDisposable
    {
        #region Fields

        private static readonly AsyncLocal<UnitOfWorkScope> _current = new AsyncLocal<UnitOfWorkScope>();

        private readonly UnitOfWorkScope _outer;
        private readonly UnitOfWorkScope _root;
        private readonly IsolationLevel _isolationLevel;
        private readonly bool _readOnly;
        private DbConnection _connection;
        private DbTransaction _transaction;
        private bool _autoComplete;
        private bool _disposed;

        /// <summary>
        /// The entities read or written in this unit of work, with their column values as last
        /// read or written; kept on the outermost scope.
        /// </summary>
        private readonly Dictionary<object, KeyValuePair<EntityMap, object[]>> _tracked =
            new Dictionary<object, KeyValuePair<EntityMap, object[]>>(ReferenceComparer.Instance);

        #endregion

        #region Constructors

        public UnitOfWorkScope()
            : this(IsolationLevel.ReadCommitted, false)
        {
        }

        public UnitOfWorkScope(IsolationLevel isolationLevel)
            : this(isolationLevel, false)
        {
        }

        /// <summary>
        /// A read-only scope: its transaction refuses writes.
        /// </summary>
        public UnitOfWorkScope(bool readOnly)
            : this(IsolationLevel.ReadCommitted, readOnly)
        {
        }

        /// <summary>
        /// For the callers that name a context or an option; there is one database, so only the
        /// option RequiresNew counts: the scope gets its own connection and transaction.
        /// </summary>
        public UnitOfWorkScope(object context)
            : this(IsolationLevel.ReadCommitted, false, Equals(context, EntityFramework.DbContextScopeOption.RequiresNew))
        {
        }

        private UnitOfWorkScope(IsolationLevel isolationLevel, bool readOnly, bool requiresNew = false)
        {
            _isolationLevel = Db.ToSupportedLevel(isolationLevel);
            _readOnly = readOnly;
            _outer = _current.Value;
            _root = _outer != null && !requiresNew ? _outer._root : this;
            if (_root == this)
            {
                _connection = Db.CreateConnection();
                _connection.Open();
                BeginTransaction();
            }
            _current.Value = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The innermost open scope of the current flow, or null.
        /// </summary>
        public static UnitOfWorkScope Current => _current.Value;

        public DbConnection Connection => _root._connection;

        public DbTransaction Transaction => _root._transaction;

        #endregion

        #region Repositories

        public Repository<T> Repository<T>() where T : class, new()
        {
            return new Repository<T>(this);
        }

        public Repository<T> GenericRepository<T>() where T : class, new()
        {
            return Repository<T>();
        }

        public Repository<T> GetGenericRepository<T>() where T : class, new()
        {
            return Repository<T>();
        }

        public Repository<T> GetRepository<T>() where T : class, new()
        {
            return Repository<T>();
        }

        public Repository<T> Repo<T>() where T : class, new()
        {
            return Repository<T>();
        }

        public Repository<T> GetDbSet<T>() where T : class, new()
        {
            return Repository<T>();
        }

        public Repository<T> Get<T>() where T : class, new()
        {
            return Repository<T>();
        }

        /// <summary>
        /// Every row of T's table.
        /// </summary>
        public IEnumerable<T> GetAll<T>() where T : class, new()
        {
            return Repository<T>().GetAll();
        }

        /// <summary>
        /// The row of T's table with the given key, or null.
        /// </summary>
        public T Get<T>(object id) where T : class, new()
        {
            return Repository<T>().GetById(id);
        }

        public void Update<T>(T entity) where T : class, new()
        {
            Repository<T>().Update(entity);
        }

        /// <summary>
        /// The context type names the database the repository belongs to; there is one.
        /// </summary>
        public Repository<T> CreateRepository<TContext, T>() where T : class, new()
        {
            return Repository<T>();
        }

        /// <summary>
        /// The hand-written repository of an IXRepository interface: the class of the interface's
        /// assembly that implements it, made on this unit of work.
        /// </summary>
        public TRepository CreateRepository<TRepository>() where TRepository : class
        {
            var type = typeof(TRepository).Assembly.GetTypes()
                .First(t => t.IsClass && !t.IsAbstract && typeof(TRepository).IsAssignableFrom(t));
            return (TRepository)Activator.CreateInstance(type, this);
        }

        public DbConnection GetDbConnection()
        {
            return Connection;
        }

        #endregion

        #region SQL

        /// <summary>
        /// Runs SQL text in this unit of work and maps the rows to T by column name, as a list.
        /// </summary>
        public List<T> Query<T>(string sql, params DbParameter[] parameters)
        {
            var call = Db.ProcedureCall(sql, false);
            if (call != null)
            {
                return QueryProcedure<T>(call, parameters);
            }
            return Connection.Query<T>(sql, ToDynamic(parameters), Transaction).ToList();
        }

        public IEnumerable<T> Query<T>(string sql, object param)
        {
            return Connection.Query<T>(sql, param, Transaction).ToList();
        }

        /// <summary>
        /// Runs SQL text in this unit of work; a procedure called by name (T-SQL's "Name @a, @b") runs as the
        /// PostgreSQL function of that name and gives the function's result (0 when it returns none).
        /// </summary>
        public int Execute(string sql, params DbParameter[] parameters)
        {
            var call = Db.ProcedureCall(sql, true);
            if (call != null)
            {
                var result = Connection.ExecuteScalar(call, ToDynamic(parameters), Transaction);
                return result == null || result is DBNull ? 0 : Convert.ToInt32(result);
            }
            return Connection.Execute(sql, ToDynamic(parameters), Transaction);
        }

        /// <summary>
        /// The rows of a procedure's function as T; its output parameters take the values of the first row's
        /// columns of their names.
        /// </summary>
        private List<T> QueryProcedure<T>(string call, DbParameter[] parameters)
        {
            var rows = new List<T>();
            using (var reader = Connection.ExecuteReader(call, ToDynamic(parameters), Transaction))
            {
                var parse = reader.GetRowParser<T>();
                while (reader.Read())
                {
                    if (rows.Count == 0)
                    {
                        foreach (var parameter in (parameters ?? new DbParameter[0]).Where(p => p.Direction != ParameterDirection.Input))
                        {
                            var name = Db.ParameterName(parameter.ParameterName);
                            for (var i = 0; i < reader.FieldCount; i++)
                            {
                                if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                                {
                                    parameter.Value = reader.GetValue(i);
                                }
                            }
                        }
                    }
                    rows.Add(parse(reader));
                }
            }
            return rows;
        }

        public int Execute(string sql, object param)
        {
            return Connection.Execute(sql, param, Transaction);
        }

        private static DynamicParameters ToDynamic(DbParameter[] parameters)
        {
            var dynamic = new DynamicParameters();
            foreach (var parameter in parameters ?? new DbParameter[0])
            {
                dynamic.Add(Db.ParameterName(parameter.ParameterName), parameter.Value is DBNull ? null : parameter.Value,
                    parameter.DbType, parameter.Direction, parameter.Size > 0 ? parameter.Size : (int?)null);
            }
            return dynamic;
        }

        #endregion

        #region Commit and rollback

        /// <summary>
        /// Writes the changes made to tracked entities and commits. In a scope that joined an outer
        /// one, only the changes are written; the outer scope commits.
        /// </summary>
        public void Commit()
        {
            ThrowIfDisposed();
            _root.WriteTrackedChanges();
            if (_root == this)
            {
                _transaction.Commit();
                _transaction.Dispose();
                BeginTransaction();
            }
        }

        public void Complete()
        {
            Commit();
        }

        public void SaveChanges()
        {
            Commit();
        }

        public void Save()
        {
            Commit();
        }

        public void SaveAllChanges()
        {
            Commit();
        }

        public void EndTransaction()
        {
            Commit();
        }

        /// <summary>
        /// Commits when the scope is disposed instead of rolling back.
        /// </summary>
        public void SetAutoComplete()
        {
            _autoComplete = true;
        }

        /// <summary>
        /// Drops everything since the last commit; the scope goes on in a new transaction.
        /// </summary>
        public void RollbackChanges()
        {
            ThrowIfDisposed();
            var root = _root;
            root._transaction.Rollback();
            root._transaction.Dispose();
            root._tracked.Clear();
            root.BeginTransaction();
        }

        public void RollBackChanges()
        {
            RollbackChanges();
        }

        #endregion

        #region Tracking

        internal void Track(object entity)
        {
            var map = EntityMap.For(entity.GetType());
            _root._tracked[entity] = new KeyValuePair<EntityMap, object[]>(map, map.Snapshot(entity));
        }

        internal void Untrack(object entity)
        {
            _root._tracked.Remove(entity);
        }

        internal int WriteUpdate(EntityMap map, object entity)
        {
            var key = map.RequireKey();
            var columns = map.Columns.Where(c => c != key).ToList();
            var updated = 0;
            if (columns.Count > 0)
            {
                var parameters = new DynamicParameters();
                parameters.Add("key", key.GetValue(entity));
                for (int i = 0; i < columns.Count; i++)
                {
                    parameters.Add("p" + i, columns[i].GetValue(entity));
                }
                updated = Connection.Execute("UPDATE " + map.Table + " SET "
                                   + string.Join(", ", columns.Select((c, i) => EntityMap.Column(c) + " = @p" + i))
                                   + " WHERE " + EntityMap.Column(key) + " = @key", parameters, Transaction);
            }
            Track(entity);
            return updated;
        }

        private void WriteTrackedChanges()
        {
            var changed = _tracked.Where(t => t.Value.Key.Key != null && t.Value.Key.IsChanged(t.Key, t.Value.Value)).ToList();
            foreach (var entry in changed)
            {
                WriteUpdate(entry.Value.Key, entry.Key);
            }
        }

        #endregion

        #region Dispose

        private void BeginTransaction()
        {
            _transaction = _connection.BeginTransaction(_isolationLevel);
            if (_readOnly)
            {
                _connection.Execute("SET TRANSACTION READ ONLY", transaction: _transaction);
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().Name);
        }

        public void Dispose()
        {
            if (_disposed) return;
            try
            {
                if (_autoComplete)
                {
                    Commit();
                }
            }
            finally
            {
                _disposed = true;
                if (_current.Value == this)
                {
                    _current.Value = _outer;
                }
                if (_root == this)
                {
                    _tracked.Clear();
                    _transaction?.Dispose();
                    _connection?.Dispose();
                    _transaction = null;
                    _connection = null;
                }
            }
        }

        #endregion

        #region ReferenceComparer

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        #endregion
    }

    /// <summary>
    /// A unit of work named after the context type the caller works with; there is one database,
    /// so it is the same as <see cref="UnitOfWorkScope"/>.
    /// </summary>
    public class UnitOfWorkScope<TContext> : UnitOfWorkScope
    {
        public UnitOfWorkScope()
        {
        }

        public UnitOfWorkScope(IsolationLevel isolationLevel)
            : base(isolationLevel)
        {
        }
    }
}
