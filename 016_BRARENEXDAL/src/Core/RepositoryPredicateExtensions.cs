using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repository's verbs for a compiled predicate (Func rather than Expression), as the domain
    /// registration calls them.
    /// </summary>
    public static class RepositoryPredicateExtensions
    {
        public static IEnumerable<T> FindBy<T>(this Repository<T> repository, Func<T, bool> predicate) where T : class, new()
        {
            return repository.GetAll().Where(predicate).ToList();
        }

        /// <summary>
        /// The first row matching; the kernel keeps no navigation properties, so the includes load nothing.
        /// </summary>
        public static T FirstOrDefaultByInclude<T>(this Repository<T> repository, Func<T, bool> predicate, params Expression<Func<T, object>>[] includes) where T : class, new()
        {
            return repository.GetAll().FirstOrDefault(predicate);
        }

        /// <summary>
        /// The rows matching the predicate (Find as EF's DbSet queries call it), as a list.
        /// </summary>
        public static List<T> Find<T>(this Repository<T> repository, Expression<Func<T, bool>> predicate) where T : class, new()
        {
            return repository.GetAll().Where(predicate.Compile()).ToList();
        }

        /// <summary>
        /// Whether a row matches the predicate.
        /// </summary>
        public static bool Exists<T>(this Repository<T> repository, Expression<Func<T, bool>> predicate) where T : class, new()
        {
            return repository.GetAll().Any(predicate.Compile());
        }
    }
}
