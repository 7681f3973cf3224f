using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The members the exchange/mailboxes routes call that the transaction has in no other form: the
    /// memberships of lists named by address; the bulk run's block size.
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        #region Lists

        /// <summary>
        /// Adds the mailbox to each list named (by its address); answers the lists it is then in.
        /// </summary>
        public ExchangeRecipientListDto AddUserMailboxToListCheck(int apiUserId, int mailboxId, List<IExchangeRecipient> lists)
        {
            foreach (var listId in ListIdsOf(lists))
            {
                AddUserMailboxToList(new ExchangeRecipientListDto { Identity = listId, Members = new List<int> { mailboxId } });
            }
            return GetAllListsOfUserMailbox(mailboxId);
        }

        public ExchangeRecipientListDto RemoveUserMailboxFromListCheck(int apiUserId, int mailboxId, List<IExchangeRecipient> lists)
        {
            foreach (var listId in ListIdsOf(lists))
            {
                RemoveUserMailboxFromList(new ExchangeRecipientListDto { Identity = listId, Members = new List<int> { mailboxId } });
            }
            return GetAllListsOfUserMailbox(mailboxId);
        }

        #endregion

        #region Bulk

        /// <summary>
        /// Whether a bulk run of that many mailboxes fits in one block (the setting
        /// BulkProvisioningBlockSize, 500 when it is not set).
        /// </summary>
        public StatusDto CheckBulkProvisioningAgainstRdBlockSize(int apiUserId, int organizationId, int mailboxCount)
        {
            int blockSize;
            if (!int.TryParse(ConfigAppSettings.Read("BulkProvisioningBlockSize"), out blockSize))
            {
                blockSize = 500;
            }
            return mailboxCount <= blockSize
                ? new StatusDto { IsSuccess = true }
                : Refused(WorkflowExchangeMessages.BulkBlockExceeded.FormatWith(blockSize));
        }

        #endregion

        #region Private

        /// <summary>
        /// The ids of the distribution lists of those addresses; an address of no list is refused.
        /// </summary>
        private static List<int> ListIdsOf(List<IExchangeRecipient> lists)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = (lists ?? new List<IExchangeRecipient>()).Select(l => l.EmailAddress).ToList();
                var found = scope.Repository<ActiveDirectoryObject>().Where(l => !l.IsDeleted && addresses.Contains(l.Email)).ToList();
                if (addresses.Any(a => found.All(l => l.Email != a)))
                {
                    throw new HCException(WorkflowExchangeMessages.ListNotFound);
                }
                return found.Select(l => l.ActiveDirectoryObjectId).ToList();
            }
        }

        #endregion
    }
}
