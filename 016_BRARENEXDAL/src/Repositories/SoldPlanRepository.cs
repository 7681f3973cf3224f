/*
 * Public SoldPlan repository over RepositoryBase whose IRepository members return constant
 * results, so it can be built and passed around while none of its calls use the database context.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class SoldPlanRepository : RepositoryBase, IRepository<SoldPlan>
    {
        public SoldPlanRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns 0 for any SoldPlan, null included.
        /// </summary>
        public int AddOrUpdate(SoldPlan obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        /// <summary>
        /// The userId value is not used; every call yields null.
        /// </summary>
        public SoldPlan Get(int userId)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="creteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<SoldPlan> List(SoldPlan creteria)
        {
            return null;
        }
    }
}
