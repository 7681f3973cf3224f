using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeMailDomainTransaction
    {
        /// <summary>
        /// The user's first Exchange mailbox (table exgmailbox) as the user's enable restores it: active, with
        /// its size; null when the user has none.
        /// </summary>
        public tbl_Mailboxes GetMailboxByUserId1(int userId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Query<tbl_Mailboxes>("SELECT true AS IsActive, COALESCE(mailboxsize, 0) AS MailboxSize, 0 AS ArchiveSize FROM exgmailbox WHERE ownerid = @userId ORDER BY exchangemailboxid LIMIT 1", new { userId }).FirstOrDefault();
            }
        }
    }
}
