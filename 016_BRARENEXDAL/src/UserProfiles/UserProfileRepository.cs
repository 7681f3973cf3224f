/*
 * Declares an internal repository for UserProfile entities, in the UserProfiles namespace, built
 * on RepositoryBase with the context passed through its constructor. Its IRepository methods
 * return 0 or null, or do nothing, without using that context.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Core.Base;

namespace UserProfiles
{
    class UserProfileRepository : RepositoryBase, BRARENEX.DAL.Core.Interfaces.IRepository<UserProfile>
    {
        public UserProfileRepository(BRARENEX.DAL.Core.Interfaces.IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(UserProfile profile)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public UserProfile Get(int id)
        {
            return null;
        }

        public EntityCollection<UserProfile> List(UserProfile creteria)
        {
            return null;
        }
    }
}
