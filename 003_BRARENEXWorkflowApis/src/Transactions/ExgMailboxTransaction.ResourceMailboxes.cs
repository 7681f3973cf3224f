using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the resource-mailbox routes read through the mailbox transaction: the mailbox, a row of
    /// the kernel, the owner's name and the recipients on the mailbox's lists.
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        #region Resource mailboxes

        public ExchangeResourceMailbox Retrieve(Expression<Func<ExchangeResourceMailbox, bool>> where)
        {
            return new ExchangeResourceMailboxTransaction().Retrieve(where);
        }

        public T Retrieve<T>(Expression<Func<T, bool>> where) where T : class, new()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Repository<T>().FirstOrDefault(where);
            }
        }

        /// <summary>
        /// The first and last name of the object's owner, or null when it has none.
        /// </summary>
        public string GetObjectOwnerName(ExgMailbox mailbox)
        {
            var owner = mailbox == null ? null : Retrieve<User>(x => x.UserId == mailbox.OwnerId);
            return owner == null ? null : (owner.FirstName + " " + owner.LastName).Trim();
        }

        public List<ExchangeRecipientDto> RetrieveMailboxSendOnBehalfUsersToMailboxDto(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, null);
        public List<ExchangeRecipientDto> RetrieveAllMailboxWhiteListDtoToExchangeRecipient(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, null);
        public List<ExchangeRecipientDto> RetrieveAllMailboxBlackListDtoToExchangeRecipient(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, null);
        public List<ExchangeRecipientDto> RetrieveAllMailboxFullAccessPermissionDtoToExchangeRecipient(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, null);
        public List<ExchangeRecipientDto> RetrieveAllMailboxSendAsPermissionOnMailboxAssociatedDtoToExchangeRecipient(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, null);

        /// <summary>
        /// A mailbox's memberships split by what the list is: the groups (no mailbox or contact of
        /// that address), the mailboxes and the mail contacts.
        /// </summary>
        public List<ExchangeRecipientDto> RetrieveAllMailboxGroupToDto(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, RecipientKind.Group);
        public List<ExchangeRecipientDto> RetrieveAllMailboxToDto(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, RecipientKind.Mailbox);
        public List<ExchangeRecipientDto> RetrieveAllMailboxConatcToDto(List<ExchangeRecipientDto> recipients) => ToRecipients(recipients, RecipientKind.Contact);

        private enum RecipientKind { Group, Mailbox, Contact }

        /// <summary>
        /// The recipients completed from the mailbox or mail contact of their address (display name,
        /// user name, primary address); with a kind, only the recipients of that kind.
        /// </summary>
        private List<ExchangeRecipientDto> ToRecipients(List<ExchangeRecipientDto> recipients, RecipientKind? kind)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var mailboxes = scope.Repository<BRARENEX.DAL.Entities.CExchangeMailbox>().Where(x => x.MarkForDelete == 0).ToList();
                var contacts = scope.Repository<ExchangeMailContact>().GetAll().ToList();
                var answer = new List<ExchangeRecipientDto>();
                foreach (var recipient in recipients ?? new List<ExchangeRecipientDto>())
                {
                    var mailbox = mailboxes.FirstOrDefault(x => string.Equals(x.UsrPrincipalName, recipient.EmailAddress, StringComparison.OrdinalIgnoreCase));
                    var contact = contacts.FirstOrDefault(x => string.Equals(x.PrimaryEmailAddress, recipient.EmailAddress, StringComparison.OrdinalIgnoreCase));
                    var found = mailbox != null ? RecipientKind.Mailbox : contact != null ? RecipientKind.Contact : RecipientKind.Group;
                    if (kind != null && kind != found)
                        continue;
                    answer.Add(new ExchangeRecipientDto
                    {
                        EmailAddress = recipient.EmailAddress,
                        DisplayName = mailbox?.DisplayName ?? contact?.DisplayName ?? recipient.DisplayName,
                        UserName = mailbox?.UsrPrincipalName ?? recipient.UserName,
                        RecipientId = mailbox?.ExchangeMailboxId ?? contact?.ExchangeMailContactId ?? recipient.RecipientId,
                        UserHexguid = recipient.UserHexguid ?? (mailbox != null ? mailbox.ResourceId.ToString("x8") : contact?.DistinguishedName),
                        PrimarySmtpAddress = recipient.EmailAddress
                    });
                }
                return answer;
            }
        }

        #endregion
    }
}
