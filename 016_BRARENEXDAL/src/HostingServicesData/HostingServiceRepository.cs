/*
 * Exposes HostingService records through IRepository, passing its database context to
 * RepositoryBase, while each operation returns a fixed value without reading its arguments.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace HostingServicesData
{
    internal class HostingServiceRepository : RepositoryBase, IRepository<HostingService>
    {
        public HostingServiceRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns 0 for any plan, null included, so callers get no value derived from the object
        /// passed in.
        /// </summary>
        public int AddOrUpdate(HostingService hpplan)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        /// <summary>
        /// Callers get null for any Id and must check it before use.
        /// </summary>
        public HostingService Get(int Id)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="serverRolesCriteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<HostingService> List(HostingService serverRolesCriteria)
        {
            return null;
        }
    }
}
