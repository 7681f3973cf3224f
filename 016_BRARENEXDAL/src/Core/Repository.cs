using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using BRARENEX.DAL.Core.Data;
using Dapper;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The generic repository of one entity table, working on the connection and transaction of
    /// its <see cref="UnitOfWorkScope"/>. Reads select the table and apply the predicate in memory
    /// (the panel's tables are small); the entities read are tracked, so changes made to them are
    /// written by the scope's SaveChanges/Commit. Writes run at once; an insert writes the new key
    /// back to the entity.
    /// </summary>
    public class Repository<T> where T : class, new()
    {
        #region Fields

        private readonly UnitOfWorkScope _scope;
        private readonly EntityMap _map;

        #endregion

        #region Constructors

        public Repository(UnitOfWorkScope scope)
        {
            _scope = scope ?? throw new ArgumentNullException(nameof(scope));
            _map = EntityMap.For(typeof(T));
        }

        #endregion

        #region Reads

        /// <summary>
        /// All rows of the table, as a query that can be refined with LINQ in memory.
        /// </summary>
        public IQueryable<T> Entities => GetAll().AsQueryable();

        public IQueryable<T> AsQueryable()
        {
            return Entities;
        }

        public IEnumerable<T> GetAll()
        {
            var rows = _scope.Connection.Query<T>("SELECT * FROM " + _map.Table, transaction: _scope.Transaction).ToList();
            rows.ForEach(_scope.Track);
            return rows;
        }

        /// <summary>
        /// All rows of the table, as a query (EF-style All()).
        /// </summary>
        public IQueryable<T> All()
        {
            return Entities;
        }

        public T GetById(object id)
        {
            var key = _map.RequireKey();
            var row = _scope.Connection.Query<T>(
                "SELECT * FROM " + _map.Table + " WHERE " + EntityMap.Column(key) + " = @id",
                new { id = ConvertKey(id, key) }, _scope.Transaction).FirstOrDefault();
            if (row != null) _scope.Track(row);
            return row;
        }

        public T GetByID(object id)
        {
            return GetById(id);
        }

        public T Find(object id)
        {
            return GetById(id);
        }

        /// <summary>
        /// The row with this key, as the named repositories read one (scope.XRepository.Get(id)).
        /// </summary>
        public T Get(int id)
        {
            return GetById(id);
        }

        /// <summary>
        /// EF-style read: an optional filter and ordering; related properties are not loaded, so
        /// includeProperties is not used.
        /// </summary>
        public IEnumerable<T> Get(Expression<Func<T, bool>> filter = null, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy = null, string includeProperties = "")
        {
            var query = Entities;
            if (filter != null) query = query.Where(filter);
            return orderBy != null ? orderBy(query).ToList() : query.ToList();
        }

        /// <summary>
        /// EF-style read with includes: each related property named is loaded from its table, by the
        /// key the entity keeps for it (&lt;Property&gt;Id, else &lt;its type&gt;Id).
        /// </summary>
        public IEnumerable<T> Get(Expression<Func<T, bool>> filter, params Expression<Func<T, object>>[] includes)
        {
            var rows = Entities.Where(filter).ToList();
            foreach (var include in includes)
            {
                var member = (include.Body as MemberExpression ?? (include.Body as UnaryExpression)?.Operand as MemberExpression)?.Member as PropertyInfo;
                if (member == null) continue;
                var keyProperty = typeof(T).GetProperty(member.Name + "Id") ?? typeof(T).GetProperty(member.PropertyType.Name + "Id");
                if (keyProperty == null) continue;
                var related = typeof(UnitOfWorkScope).GetMethod("Repository").MakeGenericMethod(member.PropertyType).Invoke(_scope, null);
                var getById = related.GetType().GetMethod("GetById");
                foreach (var row in rows)
                {
                    member.SetValue(row, getById.Invoke(related, new[] { keyProperty.GetValue(row) }));
                }
            }
            return rows;
        }

        /// <summary>
        /// One page of the rows matching the query's filters (property = value), in key order.
        /// </summary>
        public PagedList<T> GetPaged(QueryModel query)
        {
            var rows = Entities;
            foreach (var filter in query.Filters)
            {
                var property = typeof(T).GetProperty(filter.Key);
                rows = rows.Where(row => Equals(property.GetValue(row), filter.Value));
            }
            var all = (_map.Key != null ? rows.OrderBy(row => _map.KeyValue(row)) : rows).ToList();
            var pageSize = query.PageSize > 0 ? query.PageSize : Math.Max(all.Count, 1);
            var pageIndex = Math.Max(query.PageIndex, 1);
            return new PagedList<T>
            {
                CurrentPageIndex = pageIndex,
                PageCount = (all.Count + pageSize - 1) / pageSize,
                RecordCount = all.Count,
                Result = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList()
            };
        }

        public IEnumerable<T> GetMany(Expression<Func<T, bool>> predicate)
        {
            return Entities.Where(predicate).ToList();
        }

        public IEnumerable<T> FindBy(Expression<Func<T, bool>> predicate)
        {
            return GetMany(predicate);
        }

        public IEnumerable<T> Where(Expression<Func<T, bool>> predicate)
        {
            return GetMany(predicate);
        }

        public IEnumerable<T> Filter(Expression<Func<T, bool>> predicate)
        {
            return GetMany(predicate);
        }

        public IEnumerable<T> Search(Expression<Func<T, bool>> predicate)
        {
            return GetMany(predicate);
        }

        public IEnumerable<T> Query(Expression<Func<T, bool>> predicate)
        {
            return GetMany(predicate);
        }

        /// <summary>
        /// All rows of the table, to be refined with LINQ in memory (Query().Where(…)).
        /// </summary>
        public IQueryable<T> Query()
        {
            return Entities;
        }

        public T FirstOrDefault(Expression<Func<T, bool>> predicate)
        {
            return Entities.FirstOrDefault(predicate);
        }

        /// <summary>
        /// The first row that matches the filter, with what include loads (include: t => t.Include(...)).
        /// </summary>
        public T FirstOrDefault(Expression<Func<T, bool>> filter, Func<IQueryable<T>, IQueryable<T>> include = null)
        {
            return Where(filter, include).FirstOrDefault();
        }

        /// <summary>
        /// The rows that match the filter, with what include loads.
        /// </summary>
        public IEnumerable<T> Where(Expression<Func<T, bool>> filter, Func<IQueryable<T>, IQueryable<T>> include = null)
        {
            var rows = Entities.Where(filter);
            return include == null ? rows : include(rows);
        }

        /// <summary>
        /// The first row of the table, or null.
        /// </summary>
        public T GetFirst()
        {
            return GetAll().FirstOrDefault();
        }

        public T SingleOrDefault(Expression<Func<T, bool>> predicate)
        {
            return Entities.SingleOrDefault(predicate);
        }

        public T GetSingle(Expression<Func<T, bool>> predicate)
        {
            return SingleOrDefault(predicate);
        }

        #endregion

        #region Writes

        /// <summary>
        /// INSERT ... RETURNING the key: a key left at its default is generated by the database and
        /// written back to the entity; a key already set is inserted as given.
        /// </summary>
        public T Insert(T entity)
        {
            var key = _map.Key;
            var generated = key != null && _map.HasDefaultKey(entity);
            var columns = _map.Columns.Where(c => !(generated && c == key)).ToList();
            var parameters = new DynamicParameters();
            for (int i = 0; i < columns.Count; i++)
            {
                parameters.Add("p" + i, columns[i].GetValue(entity));
            }
            var sql = "INSERT INTO " + _map.Table
                      + (columns.Count == 0
                          ? " DEFAULT VALUES"
                          : " (" + string.Join(", ", columns.Select(EntityMap.Column)) + ") VALUES ("
                            + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")");
            if (key != null)
            {
                sql += " RETURNING " + EntityMap.Column(key);
                var newKey = _scope.Connection.ExecuteScalar(sql, parameters, _scope.Transaction);
                key.SetValue(entity, ConvertKey(newKey, key));
            }
            else
            {
                _scope.Connection.Execute(sql, parameters, _scope.Transaction);
            }
            _scope.Track(entity);
            return entity;
        }

        public T Add(T entity)
        {
            return Insert(entity);
        }

        /// <summary>
        /// Writes the changes and commits the unit of work the repository's scope is part of (at its
        /// outermost scope), so what was written stays whatever the scope does next.
        /// </summary>
        public void Commit()
        {
            _scope.Root.Commit();
        }

        public T Create(T entity)
        {
            return Insert(entity);
        }

        /// <summary>
        /// Writes every column of the row the entity's key names.
        /// </summary>
        public int Update(T entity)
        {
            return _scope.WriteUpdate(_map, entity);
        }

        public void Edit(T entity)
        {
            Update(entity);
        }

        /// <summary>
        /// Inserts each entity whose key is still unset and updates the others.
        /// </summary>
        public void AddOrUpdate(params T[] entities)
        {
            foreach (var entity in entities)
            {
                if (_map.Key == null || _map.HasDefaultKey(entity) || GetById(_map.KeyValue(entity)) == null)
                {
                    Insert(entity);
                }
                else
                {
                    Update(entity);
                }
            }
        }

        public void Delete(T entity)
        {
            DeleteById(_map.KeyValue(entity));
            _scope.Untrack(entity);
        }

        /// <summary>
        /// Deletes each entity's row; answers how many rows went.
        /// </summary>
        public int Delete(IEnumerable<T> entities)
        {
            var deleted = 0;
            foreach (var entity in entities.ToList())
            {
                deleted += _scope.Connection.Execute("DELETE FROM " + _map.Table + " WHERE " + EntityMap.Column(_map.RequireKey()) + " = @id",
                    new { id = ConvertKey(_map.KeyValue(entity), _map.RequireKey()) }, _scope.Transaction);
                _scope.Untrack(entity);
            }
            return deleted;
        }

        public void Delete(object id)
        {
            DeleteById(id);
        }

        public void Remove(T entity)
        {
            Delete(entity);
        }

        public void DeleteById(object id)
        {
            var key = _map.RequireKey();
            _scope.Connection.Execute("DELETE FROM " + _map.Table + " WHERE " + EntityMap.Column(key) + " = @id",
                new { id = ConvertKey(id, key) }, _scope.Transaction);
        }

        /// <summary>
        /// Marks the entity deleted (IsDeleted = true) and writes it; the row stays.
        /// </summary>
        public void SoftDelete(T entity)
        {
            var flag = _map.Columns.FirstOrDefault(c => c.Name == "IsDeleted");
            if (flag == null)
            {
                throw new InvalidOperationException(string.Format("The entity {0} has no IsDeleted property.", typeof(T).Name));
            }
            flag.SetValue(entity, flag.PropertyType == typeof(bool) || flag.PropertyType == typeof(bool?) ? (object)true : Convert.ChangeType(1, Nullable.GetUnderlyingType(flag.PropertyType) ?? flag.PropertyType));
            Update(entity);
        }

        #endregion

        #region Helpers

        private static object ConvertKey(object value, PropertyInfo key)
        {
            if (value == null || value is DBNull) return null;
            var type = Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid)) return value is string text ? Guid.Parse(text) : value;
            return Convert.ChangeType(value, type);
        }

        #endregion
    }
}
