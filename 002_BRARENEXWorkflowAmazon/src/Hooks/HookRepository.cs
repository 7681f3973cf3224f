using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Amazon.Hooks
{
    /// <summary>
    /// The reads the provisioning hooks offer on one entity table, over the generic repository of
    /// a unit of work.
    /// </summary>
    public class HookRepository<T> where T : class, new()
    {
        private readonly Repository<T> _repository;

        public HookRepository(Repository<T> repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        /// <summary>
        /// The row with this key, or null.
        /// </summary>
        public T Get(int id)
        {
            return _repository.GetById(id);
        }

        /// <summary>
        /// The first row that matches, or null.
        /// </summary>
        public T Get(Expression<Func<T, bool>> search)
        {
            return _repository.FirstOrDefault(search);
        }

        public IEnumerable<T> GetAll()
        {
            return _repository.GetAll();
        }

        /// <summary>
        /// The row with this key, or null.
        /// </summary>
        public T GetSingle(object id)
        {
            return _repository.GetById(id);
        }

        /// <summary>
        /// The one row that matches, or null; more than one throws.
        /// </summary>
        public T GetSingle(Expression<Func<T, bool>> predicate)
        {
            return _repository.GetSingle(predicate);
        }
    }
}
