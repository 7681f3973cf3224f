/*
 * Servers repository visible only inside its assembly, built on RepositoryBase with the given
 * context, whose IRepository<Servers> operations ignore their inputs and return 0, null or
 * nothing.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace ServersData
{
    internal class ServersRepository : RepositoryBase, IRepository<Servers>
    {
        public ServersRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// The server argument, null or not, leads to a return of 0.
        /// </summary>
        public int AddOrUpdate(Servers server)
        {
            return 0;
        }

        /// <summary>
        /// Completes silently for any id and deletedBy.
        /// </summary>
        public void Delete(int id, int deletedBy)
        {
        }

        public Servers Get(int Id)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="serverCriteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<Servers> List(Servers serverCriteria)
        {
            return null;
        }
    }
}
