/*
 * Generic repository for any BusinessBaseObject type with a parameterless constructor, with the
 * same IRepository shape as the entity-specific repositories.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Repositories
{
    public class StatsRepository<T> : RepositoryBase, IRepository<T>
        where T : BusinessBaseObject, new()
    {
        public StatsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(T obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {

        }

        /// <summary>
        /// Implemented explicitly, so Get can be called only through an IRepository&lt;T&gt;
        /// reference, not on a StatsRepository variable; it returns null.
        /// </summary>
        T IRepository<T>.Get(int id)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty collection, for any criteria.
        /// </summary>
        public EntityCollection<T> List(T statsCriteria)
        {
            return null;
        }
    }

}
