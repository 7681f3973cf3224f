/*
 * Public State repository that forwards its IDatabaseContext to RepositoryBase and meets
 * IRepository<State> with members returning 0, null or nothing, whatever the arguments.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class StateRepository : RepositoryBase, IRepository<State>
    {
        public StateRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(State obj)
        {
            return 0;
        }

        /// <summary>
        /// No row is touched and no exception is raised, whatever id and deletedBy hold.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
        }

        /// <summary>
        /// Any id, zero or negative included, gives null.
        /// </summary>
        public State Get(int id)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="creteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<State> List(State creteria)
        {
            return null;
        }
    }
}
