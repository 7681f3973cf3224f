using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Resource mailbox operations: delegates, booking policy user lists and policy settings, each
    /// keyed by the mailbox's integer id.
    /// </summary>
    public interface IOffice365ResourceMailboxTransaction
    {
        ExchangeResourceMailboxDto AddExchangeResourceMailbox(ExchangeResourceMailboxDto exgMailboxDetails);

        ExchangeResourceMailboxDto GetResourceMailboxDetails(int exgMailboxId);

        ExchangeResourceMailboxesDto GetAllExchangeResourceMailboxes(ExchangeResourceMailboxSearchDto searchDetails);
        /// <summary>
        /// Delegate and policy user lists change through add and remove calls that take recipient
        /// lists, so callers send only the entries to change.
        /// </summary>
        StatusDto AddDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        ResourceDelegateListDto GetDelegatesForResourceMailbox(int mailboxId);

        StatusDto RemoveDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        /// <summary>
        /// The book-in, request-in and out policy lists each have their own add, get and remove
        /// calls and are kept apart.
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
        /// Unlike the other updates, this returns the advanced properties DTO rather than a
        /// StatusDto.
        /// </summary>
        UserMailboxAdvancedPropertiesDto UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties);
    }
}
