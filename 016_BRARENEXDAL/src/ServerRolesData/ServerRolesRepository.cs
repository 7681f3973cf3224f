/*
 * ServerRoles repository visible only inside its assembly; it passes the context to
 * RepositoryBase, and its IRepository<ServerRoles> members return constants without reading their
 * arguments.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace ServerRolesData
{
    internal class ServerRolesRepository : RepositoryBase, IRepository<ServerRoles>
    {
        public ServerRolesRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Yields 0 for any ServerRoles object, so callers get no value derived from it.
        /// </summary>
        public int AddOrUpdate(ServerRoles serverRoles)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        /// <summary>
        /// Null for every Id; callers should guard before dereferencing.
        /// </summary>
        public ServerRoles Get(int Id)
        {
            // default return null
            return null;
        }

        /// <summary>
        /// this function is unimplemented
        /// </summary>
        /// <param name="serverRolesCriteria">not implemented</param>
        /// <returns>always return null</returns>
        public EntityCollection<ServerRoles> List(ServerRoles serverRolesCriteria)
        {
            return null;
        }
    }
}
