using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;

namespace BRARENEX.DAL.Core.Interfaces
{
    /// <summary>
    /// The EF-style reads and writes some transactions make on a table (uow.GetDbSet&lt;T&gt;()
    /// .Include(…).OrderByDescending(…), RemoveRange): the rows are read into memory and their
    /// navigation properties load themselves (<see cref="RelatedRows"/>), so Include only names
    /// what is read.
    /// </summary>
    public static class RepositoryQueryExtensions
    {
        #region Methods

        /// <summary>
        /// The table of T in the unit of work (uow.GetDbSet&lt;T&gt;()).
        /// </summary>
        public static Repository<T> GetDbSet<T>(this IUnitOfWork unitOfWork) where T : class, new()
        {
            return ((UnitOfWork)unitOfWork).GenericRepository<T>();
        }

        public static IQueryable<T> Include<T, TProperty>(this Repository<T> repository, Expression<Func<T, TProperty>> path) where T : class, new()
        {
            return repository.Entities;
        }

        /// <summary>
        /// Include on rows already filtered (uow.GetDbSet&lt;T&gt;().Where(…).Include(…)).
        /// </summary>
        public static IQueryable<T> Include<T, TProperty>(this IEnumerable<T> rows, Expression<Func<T, TProperty>> path) where T : class, new()
        {
            return rows.AsQueryable();
        }

        public static IOrderedQueryable<T> OrderByDescending<T, TKey>(this Repository<T> repository, Expression<Func<T, TKey>> key) where T : class, new()
        {
            return repository.Entities.OrderByDescending(key);
        }

        public static void RemoveRange<T>(this Repository<T> repository, IEnumerable<T> entities) where T : class, new()
        {
            foreach (var entity in entities.ToList())
            {
                repository.Delete(entity);
            }
        }

        #endregion
    }
}
