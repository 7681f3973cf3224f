using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The members the exchange/mailboxes routes call that the transaction has in no other form: one
    /// member for every recipient list of a mailbox, picked by EnumExchangeRecipients; the forwarding
    /// target; the memberships of lists named by address; the bulk run's block size. The out flags:
    /// the Exchange server's work is done when the call returns (never in progress), and failed when
    /// it was refused.
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        #region Recipients

        public ExchangeRecipientListDto GetMailboxMemberList(EnumExchangeRecipients list, int mailboxId)
        {
            switch (list)
            {
                case EnumExchangeRecipients.SendOnBehalfRecipientsList:
                    return GetUserSendOnBehalfUsers(mailboxId);
                case EnumExchangeRecipients.AcceptMessagesOnlyFromList:
                    return GetUserAcceptedSenders(mailboxId);
                case EnumExchangeRecipients.RejectMessagesOnlyFromList:
                    return GetUserRejectedSenders(mailboxId);
                case EnumExchangeRecipients.FullAccessList:
                    return GetUserFullAccessPermission(mailboxId);
                default:
                    return GetUserSendAsPermission(mailboxId);
            }
        }

        public StatusDto AddResourceToMailboxPermissionTarget(EnumExchangeRecipients list, List<IExchangeRecipient> recipients, int mailboxId, out bool isOperationInProgress, out bool isOperationFailed)
        {
            var dto = RecipientsOf(recipients, mailboxId);
            switch (list)
            {
                case EnumExchangeRecipients.SendOnBehalfRecipientsList:
                    return Done(AddUserSendOnBehalfUsers(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.AcceptMessagesOnlyFromList:
                    return Done(AddUserAcceptedSenders(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.RejectMessagesOnlyFromList:
                    return Done(AddUserRejectedSenders(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.FullAccessList:
                    return Done(AddUserFullAccessPermission(dto), out isOperationInProgress, out isOperationFailed);
                default:
                    return Done(AddUserSendAsPermission(dto), out isOperationInProgress, out isOperationFailed);
            }
        }

        public StatusDto RemoveResourceFromMailboxPermissionTarget(EnumExchangeRecipients list, List<IExchangeRecipient> recipients, int mailboxId, out bool isOperationInProgress, out bool isOperationFailed)
        {
            var dto = RecipientsOf(recipients, mailboxId);
            switch (list)
            {
                case EnumExchangeRecipients.SendOnBehalfRecipientsList:
                    return Done(RemoveUserSendOnBehalfUsers(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.AcceptMessagesOnlyFromList:
                    return Done(RemoveUserAcceptedSenders(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.RejectMessagesOnlyFromList:
                    return Done(RemoveUserRejectedSenders(dto), out isOperationInProgress, out isOperationFailed);
                case EnumExchangeRecipients.FullAccessList:
                    return Done(RemoveUserFullAccessPermission(dto), out isOperationInProgress, out isOperationFailed);
                default:
                    return Done(RemoveUserSendAsPermission(dto), out isOperationInProgress, out isOperationFailed);
            }
        }

        /// <summary>
        /// Forwards the mailbox's mail to the outside SMTP address when one is given, else to the
        /// recipient of the organization named (its address, else its alias).
        /// </summary>
        public StatusDto UpdateMailboxForwarding(int mailboxId, string alias, string forwardingAddress, string forwardingSmtpAddress, bool deliverToMailboxAndForward, out bool isOperationInProgress, out bool isOperationFailed)
        {
            return Done(UpdateUserForwardingAddress(new ExchangeMailboxForwardingDto
            {
                MailboxId = mailboxId,
                Alias = alias,
                ForwardingAddress = forwardingSmtpAddress ?? forwardingAddress ?? alias,
                ForwardingSmtpAddress = forwardingSmtpAddress,
                DeliverToMailboxAndForward = deliverToMailboxAndForward
            }), out isOperationInProgress, out isOperationFailed);
        }

        #endregion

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

        private static StatusDto Done(StatusDto result, out bool isOperationInProgress, out bool isOperationFailed)
        {
            isOperationInProgress = false;
            isOperationFailed = result == null || !result.IsSuccess;
            return result;
        }

        private static ExchangeRecipientListDto RecipientsOf(List<IExchangeRecipient> recipients, int mailboxId)
        {
            return new ExchangeRecipientListDto { MailboxId = mailboxId, RecipientList = (recipients ?? new List<IExchangeRecipient>()).Select(r => r.EmailAddress).ToList() };
        }

        /// <summary>
        /// The ids of the distribution lists of those addresses.
        /// </summary>
        private static List<int> ListIdsOf(List<IExchangeRecipient> lists)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var addresses = (lists ?? new List<IExchangeRecipient>()).Select(l => l.EmailAddress).ToList();
                return scope.Repository<ExchangeDistributionList>().Where(l => addresses.Contains(l.EmailID)).Select(l => l.ExchangeDistributionListId).ToList();
            }
        }

        #endregion
    }
}
