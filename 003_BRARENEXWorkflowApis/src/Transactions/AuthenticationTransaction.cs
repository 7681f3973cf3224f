using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Checks of the calling user's authority over what a request changes.
    /// </summary>
    public class AuthenticationTransaction : TransactionBase
    {
        /// <summary>
        /// True when the user may change the server's settings: a host administrator (a user with no
        /// owner) or the user who added the server.
        /// </summary>
        public bool SudoAuthentication(int apiUserId, int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().GetById(apiUserId);
                var server = scope.Repository<Servers>().GetById(serverId);
                return user != null && (user.OwnerId == 0 || (server != null && server.CreatedBy == apiUserId));
            }
        }
    }
}
