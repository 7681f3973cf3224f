using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// The panel's users (table user).
    /// </summary>
    public class UserDal
    {
        /// <summary>
        /// The user with this id that is not deleted, or null.
        /// </summary>
        public User GetById(int userId)
        {
            return DalScope.Run(scope => scope.Repository<User>().FirstOrDefault(u => u.UserId == userId && !u.IsDeleted), false);
        }
    }
}
