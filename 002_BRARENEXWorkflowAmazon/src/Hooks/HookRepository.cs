using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Amazon.Hooks
{
    /// <summary>
    /// The reads the provisioning hooks offer on one entity table. Each read runs in the unit of
    /// work open in the current flow, or, when none is, in a scope of its own that closes when the
    /// read is done: the callers may leave their unit of work undisposed, so no read keeps a
    /// connection or an ambient scope open.
    /// </summary>
    public class HookRepository<T> where T : class, new()
    {
        /// <summary>
        /// The row with this key, or null.
        /// </summary>
        public T Get(int id)
        {
            return Read(repository => repository.GetById(id));
        }

        /// <summary>
        /// The first row that matches, or null.
        /// </summary>
        public T Get(Expression<Func<T, bool>> search)
        {
            return Read(repository => repository.FirstOrDefault(search));
        }

        public IEnumerable<T> GetAll()
        {
            return Read(repository => repository.GetAll().ToList());
        }

        /// <summary>
        /// The row with this key, or null.
        /// </summary>
        public T GetSingle(object id)
        {
            return Read(repository => repository.GetById(id));
        }

        /// <summary>
        /// The one row that matches, or null; more than one throws.
        /// </summary>
        public T GetSingle(Expression<Func<T, bool>> predicate)
        {
            return Read(repository => repository.GetSingle(predicate));
        }

        private static TResult Read<TResult>(Func<Repository<T>, TResult> read)
        {
            // joins the current scope when there is one; otherwise opens and closes its own
            using (var scope = new UnitOfWorkScope())
            {
                return read(scope.Repository<T>());
            }
        }
    }
}
