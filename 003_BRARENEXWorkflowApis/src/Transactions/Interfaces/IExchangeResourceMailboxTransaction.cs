/*
 * Declares the operations on Exchange resource mailboxes: creating, reading and listing them,
 * delegates, book-in, request-in and out policy users, policy and advanced settings, status
 * changes, deletion, list membership and predicate queries. The policy lists are read as
 * PolicyUserListDto but changed through ExchangeRecipientListDto. Reads take an int mailbox id.
 */
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeResourceMailboxTransaction
    {
        ExchangeResourceMailboxDto AddExchangeResourceMailbox(ExchangeResourceMailboxDto exgMailboxDetails);

        ExchangeResourceMailboxDto GetResourceMailboxDetails(int exgMailboxId);

        ExchangeResourceMailboxesDto GetAllExchangeResourceMailboxes(ExchangeResourceMailboxSearchDto searchDetails);

        StatusDto AddDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        ResourceDelegateListDto GetDelegatesForResourceMailbox(int mailboxId);

        StatusDto RemoveDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        /// <summary>
        /// Adds users to the same book-in policy list that GetResourceMailboxBookInPolicyUsers
        /// reads and RemoveResourceMailboxBookInPolicyUsers changes.
        /// </summary>
        StatusDto AddResourceMailboxBookInPolicyRequest(ExchangeRecipientListDto mbxDet);

        PolicyUserListDto GetResourceMailboxBookInPolicyUsers(int mailboxId);

        StatusDto RemoveResourceMailboxBookInPolicyUsers(ExchangeRecipientListDto mbxDet);

        StatusDto AddResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet);

        PolicyUserListDto GetResourceMailboxRequestInPolicyUsers(int mailboxId);

        StatusDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeRecipientListDto mbxDet);

        StatusDto AddResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet);

        PolicyUserListDto GetResourceMailboxOutPolicyUsers(int mailboxId);

        StatusDto RemoveResourceMailboxOutPolicyUsers(ExchangeRecipientListDto mbxDet);

        StatusDto UpdateResourceMaiboxPolicySettings(ResourceMailboxPropertiesDto mbxProperties);

        ResourceMailboxPropertiesDto GetResourceMaiboxPolicySettings(int mailboxId);

        /// <summary>
        /// Takes and returns the user mailbox advanced properties DTO.
        /// </summary>
        UserMailboxAdvancedPropertiesDto UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties);

        /// <summary>
        /// The resource mailboxes that match, as the resource-mailbox routes read them.
        /// </summary>
        ExchangeResourceMailbox Retrieve(System.Linq.Expressions.Expression<System.Func<ExchangeResourceMailbox, bool>> where);

        /// <summary>
        /// Disables or enables, and deletes, the resource mailbox on its Exchange server and in its rows.
        /// </summary>
        StatusDto UpdateResourceMailboxStatus(int mailboxId, bool isDisabled);

        StatusDto DeleteResourceMailbox(int mailboxId);

        /// <summary>
        /// Takes many list ids in one call together with a join flag, and returns a list of
        /// recipient DTOs rather than a StatusDto.
        /// </summary>
        System.Collections.Generic.List<ExchangeRecipientDto> ChangeResourceMailboxLists(int mailboxId, System.Collections.Generic.IEnumerable<int> listIds, bool join);

        /// <summary>
        /// Like Retrieve, takes an expression tree rather than a delegate. A query provider can
        /// therefore translate the predicate, and a predicate it cannot translate may fail when the
        /// query runs.
        /// </summary>
        System.Collections.Generic.IEnumerable<ExchangeResourceMailbox> RetrieveMany(System.Linq.Expressions.Expression<System.Func<ExchangeResourceMailbox, bool>> where);
    }
}
