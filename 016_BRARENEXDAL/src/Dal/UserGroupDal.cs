using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// The groups (roles) users belong to (table userrole).
    /// </summary>
    public class UserGroupDal
    {
        /// <summary>
        /// The role with this id, or null.
        /// </summary>
        public UserRole GetById(int roleId)
        {
            return DalScope.Run(scope => scope.Repository<UserRole>().GetById(roleId), false);
        }
    }
}
