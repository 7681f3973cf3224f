using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;
using Dapper;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// The records of one table as the Office 365 subscriptions reach them: read in the unit of work
    /// that is open (or a short one of their own). Related records named to be included are not
    /// loaded.
    /// </summary>
    public class DataGateway
    {
        /// <summary>
        /// A unit of work for the gateway's calls made while it is open; it is completed when it ends.
        /// </summary>
        public UnitOfWorkScope BeginUnitOfWorkScope()
        {
            var scope = new UnitOfWorkScope();
            scope.SetAutoComplete();
            return scope;
        }

        /// <summary>
        /// Sets the columns named in values (their values) on every record whose columns named in where hold
        /// where's values; answers how many records changed.
        /// </summary>
        public int Update<T>(object values, object where) where T : class, new()
        {
            var parameters = new DynamicParameters();
            var set = values.GetType().GetProperties().Select((p, i) =>
            {
                parameters.Add("s" + i, p.GetValue(values));
                return Db.Quote(p.Name) + " = @s" + i;
            }).ToList();
            var match = where.GetType().GetProperties().Select((p, i) =>
            {
                parameters.Add("w" + i, p.GetValue(where));
                return Db.Quote(p.Name) + " = @w" + i;
            }).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                var rows = scope.Execute("UPDATE " + EntityMap.For(typeof(T)).Table + " SET " + string.Join(", ", set)
                                         + " WHERE " + string.Join(" AND ", match), parameters);
                scope.Commit();
                return rows;
            }
        }

        /// <summary>
        /// The first record that matches, or null.
        /// </summary>
        public T Get<T>(Expression<Func<T, bool>> predicate) where T : class, new()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<T>().FirstOrDefault(predicate);
            }
        }

        /// <summary>
        /// The first record that matches, or null; changes made to it are written when the unit of work
        /// that is open commits (the kernel tracks every record it reads, so asNoTracking changes nothing).
        /// The related records named in includes are not loaded.
        /// </summary>
        public T Get<T>(Expression<Func<T, bool>> predicate, bool asNoTracking, params Expression<Func<T, object>>[] includes) where T : class, new()
        {
            return Get(predicate);
        }

        /// <summary>
        /// Inserts the records, each given its new key.
        /// </summary>
        public void AddRecords<T>(T[] records) where T : class, new()
        {
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var record in records)
                    scope.Repository<T>().Add(record);
                scope.Commit();
            }
        }

        /// <summary>
        /// The records whose columns hold the criteria's values (the columns the criteria sets,
        /// those that differ from a new record's), the pager's page of them when it gives a size.
        /// </summary>
        public List<T> GetRecords<T>(T criteria, PaginationDto pager, string[] includes) where T : class, new()
        {
            var blank = new T();
            var columns = EntityMap.For(typeof(T)).Columns
                .Where(c => criteria != null && !Equals(c.GetValue(criteria), c.GetValue(blank))).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                var records = scope.Repository<T>().GetAll()
                    .Where(r => columns.All(c => Equals(c.GetValue(r), c.GetValue(criteria))));
                if (pager != null && pager.PageSize > 0)
                {
                    records = records.Skip((Math.Max(pager.CurrentPage, 1) - 1) * pager.PageSize).Take(pager.PageSize);
                }
                return records.ToList();
            }
        }
    }
}
