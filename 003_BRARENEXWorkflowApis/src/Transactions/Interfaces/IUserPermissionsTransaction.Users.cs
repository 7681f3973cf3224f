using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IUserPermissionsTransaction
    {
        /// <summary>
        /// The user with the organization it acts in; null when there is no such user.
        /// </summary>
        UserDto GetUserById(int userId);
    }
}
