using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class UserPermissionsTransaction
    {
        public UserDto GetUserById(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().GetById(userId);
                if (user == null)
                    return null;
                return new UserDto
                {
                    UserId = user.UserId,
                    UserName = user.UserName,
                    OwnerId = user.OwnerId,
                    OrganizationId = OrganizationOf(scope, user.UserId)
                };
            }
        }

        /// <summary>
        /// The organization a user acts in: the first one it owns; 0 when none.
        /// </summary>
        internal static int OrganizationOf(UnitOfWorkScope scope, int userId)
        {
            return scope.Repository<Organization>().Where(o => o.OwnerId == userId).OrderBy(o => o.OrganizationId).Select(o => o.OrganizationId).FirstOrDefault();
        }
    }
}
