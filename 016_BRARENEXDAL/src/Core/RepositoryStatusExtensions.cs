using System;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core.Data;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repository calls that write and commit their unit of work and answer what they did:
    /// a status with the row, the number of rows changed, or whether the rows went.
    /// </summary>
    public static class RepositoryStatusExtensions
    {
        /// <summary>
        /// Sets the values on the row the condition finds (a new row when none), writes it and
        /// commits; answers Success with the row as stored.
        /// </summary>
        public static Tuple<int, T> AddOrUpdate<T>(this Repository<T> repository, Expression<Func<T, bool>> where, Action<T> set) where T : class, new()
        {
            var entity = repository.FirstOrDefault(where);
            var isNew = entity == null;
            entity = entity ?? new T();
            set(entity);
            if (isNew)
            {
                repository.Insert(entity);
            }
            else
            {
                repository.Update(entity);
            }
            UnitOfWorkScope.Current.Commit();
            return Tuple.Create((int)Enums.Status.Success, entity);
        }

        /// <summary>
        /// Writes the values given (those not null and not their type's default) over each row the
        /// condition finds and commits; answers how many rows it changed.
        /// </summary>
        public static int Update<T>(this Repository<T> repository, Expression<Func<T, bool>> where, T values) where T : class, new()
        {
            var map = EntityMap.For(typeof(T));
            var rows = repository.Where(where).ToList();
            foreach (var row in rows)
            {
                foreach (var column in map.Columns.Where(c => c != map.Key))
                {
                    var value = column.GetValue(values);
                    if (value != null && !(column.PropertyType.IsValueType && value.Equals(Activator.CreateInstance(column.PropertyType))))
                    {
                        column.SetValue(row, value);
                    }
                }
                repository.Update(row);
            }
            UnitOfWorkScope.Current.Commit();
            return rows.Count;
        }

        /// <summary>
        /// Removes the resources set up for an organization on its Exchange server (its journal
        /// rule, kept by resource) and commits; answers true when done.
        /// </summary>
        public static bool DeleteResourcesByOrganizationId(this Repository<Resource> resources, int organizationId)
        {
            var scope = UnitOfWorkScope.Current;
            var journalRules = scope.Repository<ExchangeJournalRule>();
            foreach (var journalRule in journalRules.Where(r => r.OrganizationId == organizationId).ToList())
            {
                journalRules.Delete(journalRule);
            }
            scope.Commit();
            return true;
        }
    }
}
