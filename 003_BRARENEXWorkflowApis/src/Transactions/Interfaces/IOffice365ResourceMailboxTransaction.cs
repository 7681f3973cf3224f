/*
 * Declares the resource mailbox transaction in two forms. The first group works with dtos: it
 * adds, reads and lists mailboxes, manages delegates and the book-in, request-in and out policy
 * user lists, and reads and updates policy and advanced settings. The region then repeats many of
 * these operations and adds more, such as email addresses, send-on-behalf, sender lists, full
 * access and send-as permissions, forwarding and list memberships. In that region each call takes
 * the caller's ApiUserDto last and returns a ProcessResponse. Several names exist in both forms as
 * overloads that differ only by their parameters.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IOffice365ResourceMailboxTransaction
    {
        /// <summary>
        /// Takes and returns the same dto type, so the result comes back in the shape the request
        /// was sent in.
        /// </summary>
        ExchangeResourceMailboxDto AddExchangeResourceMailbox(ExchangeResourceMailboxDto exgMailboxDetails);

        ExchangeResourceMailboxDto GetResourceMailboxDetails(int exgMailboxId);

        /// <summary>
        /// The search criteria go in as one dto, and all matches come back in an
        /// ExchangeResourceMailboxesDto.
        /// </summary>
        ExchangeResourceMailboxesDto GetAllExchangeResourceMailboxes(ExchangeResourceMailboxSearchDto searchDetails);
        /// <summary>
        /// In this dto form, Add and Remove take an ExchangeRecipientListDto, while Get takes only
        /// the mailbox id and returns a different list type.
        /// </summary>
        StatusDto AddDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        ResourceDelegateListDto GetDelegatesForResourceMailbox(int mailboxId);

        StatusDto RemoveDelegatesForResourceMailbox(ExchangeRecipientListDto mbxDet);

        /// <summary>
        /// The book-in, request-in and out policies each follow the same trio: Add and Remove take
        /// an ExchangeRecipientListDto, and Get returns a PolicyUserListDto for a mailbox id.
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

        /// <summary>
        /// The policy settings update answers with a StatusDto, and the matching Get returns the
        /// ResourceMailboxPropertiesDto type that the update takes.
        /// </summary>
        StatusDto UpdateResourceMaiboxPolicySettings(ResourceMailboxPropertiesDto mbxProperties);

        ResourceMailboxPropertiesDto GetResourceMaiboxPolicySettings(int mailboxId);
        /// <summary>
        /// Unlike the policy settings update, this returns a UserMailboxAdvancedPropertiesDto, the
        /// same type it takes, rather than a StatusDto.
        /// </summary>
        UserMailboxAdvancedPropertiesDto UpdateResourceMailboxAdvancedProperties(UserMailboxAdvancedPropertiesDto mailboxAdvancedProperties);

        #region The routes' calls: the route's mailbox id and the caller, answered with a status code and a body

        /// <summary>
        /// Only this add and the search call take a dto in place of a mailbox id. Every other call
        /// in the region takes the mailbox id first.
        /// </summary>
        ProcessResponse AddResourceMailbox(ExchangeResourceMailboxDto input, ApiUserDto user);

        ProcessResponse FindResourceMailbox(int exgMailboxId, ApiUserDto user);

        ProcessResponse GetExchangeResourceMailboxs(ExchangeResourceMailboxSearchDto searchDto, ApiUserDto user);

        ProcessResponse RemoveResourceMailbox(int exgMailboxId, ApiUserDto user);

        ProcessResponse UpdateExchangeResourceMailboxGeneralProperties(int mailboxId, UpdateUserGeneralPropertiesDto input, ApiUserDto user);

        ProcessResponse GetExchangeResourceMailboxGeneralProperties(int mailboxId, ApiUserDto user);

        ProcessResponse GetResourceMailboxStatistics(int mailboxId, ApiUserDto user);

        ProcessResponse AddArchiveResourceMailbox(int mailboxId, ApiUserDto user);

        ProcessResponse GetArchiveMailboxSettings(int mailboxId, ApiUserDto user);

        ProcessResponse UpdateArchiveMailboxSettings(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet, ApiUserDto user);

        ProcessResponse GetExchangeResourceMailboxAdvancedProperties(int mailboxId, ApiUserDto user);

        ProcessResponse UpdateExchangeResourceMailboxAdvancedProperties(int mailboxId, UserMailboxAdvancedPropertiesDto input, ApiUserDto user);

        ProcessResponse GetResourceMailboxEmailAddresses(int mailboxId, ApiUserDto user);

        ProcessResponse AddResourceMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet, ApiUserDto user);

        /// <summary>
        /// Removing an address and making an address primary both name it by its string value, not
        /// by an id.
        /// </summary>
        ProcessResponse RemoveResourceMailboxEmailAddresses(int mailboxId, string emailAddress, ApiUserDto user);

        ProcessResponse SetPrimaryEmailAddresses(int mailboxId, string emailAddress, ApiUserDto user);

        ProcessResponse GetResourceMailboxSendOnBehalfUsers(int mailboxId, ApiUserDto user);

        /// <summary>
        /// Lists such as userIds let one call cover several users. For example, userIds [4, 9]
        /// names two users in a single add.
        /// </summary>
        ProcessResponse AddResourceMailboxSendOnBehalfUsers(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxSendOnBehalfUsers(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetResourceMailboxAcceptedSenders(int mailboxId, ApiUserDto user);

        ProcessResponse AddResourceMailboxAcceptedSenders(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxAcceptedSenders(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetResourceMailboxRejectedSenders(int mailboxId, ApiUserDto user);

        ProcessResponse AddResourceMailboxRejectedSenders(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxRejectedSenders(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetUserFullAccessPermission(int mailboxId, ApiUserDto user);

        ProcessResponse AddUserFullAccessPermission(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse RemoveUserFullAccessPermission(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse AddUserSendAsPermission(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse RemoveUserSendAsPermission(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetUserSendAsPermission(int mailboxId, ApiUserDto user);

        ProcessResponse MailFlowGetForwardingAddress(int mailboxId, ApiUserDto user);

        ProcessResponse MailFlowSetForwardingAddress(int mailboxId, ExchangeMailboxForwardingDto mbxDet, ApiUserDto user);

        ProcessResponse GetAllListsOfUserMailbox(int mailboxId, ApiUserDto user);

        ProcessResponse AddUserMailboxToLists(int mailboxId, IList<int> listIds, ApiUserDto user);

        ProcessResponse RemoveMailboxMembershipsFromLists(int mailboxId, IList<int> listIds, ApiUserDto user);

        /// <summary>
        /// These overload the dto-form methods of the same names. Here the mailbox and users arrive
        /// as separate parameters instead of inside an ExchangeRecipientListDto.
        /// </summary>
        ProcessResponse AddDelegatesForResourceMailbox(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetDelegatesForResourceMailbox(int mailboxId, ApiUserDto user);

        /// <summary>
        /// The delegate and policy removals take a list named rowIds, while the matching adds take
        /// userIds. A caller must pass the kind of id each parameter names, because the two lists
        /// are declared as different parameters.
        /// </summary>
        ProcessResponse RemoveDelegatesForResourceMailbox(int mailboxId, IList<int> rowIds, ApiUserDto user);

        ProcessResponse AddResourceMailboxBookInPolicyRequest(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetResourceMailboxBookInPolicyUsers(int mailboxId, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxBookInPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user);

        ProcessResponse AddResourceMailboxRequestInPolicyUsers(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetResourceMailboxRequestInPolicyUsers(int mailboxId, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxRequestInPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user);

        ProcessResponse AddResourceMailboxOutPolicyUsers(int mailboxId, IList<int> userIds, ApiUserDto user);

        ProcessResponse GetResourceMailboxOutPolicyUsers(int mailboxId, ApiUserDto user);

        ProcessResponse RemoveResourceMailboxOutPolicyUsers(int mailboxId, IList<int> rowIds, ApiUserDto user);

        /// <summary>
        /// The route form takes the mailbox id separately from the ResourceMailboxPropertiesDto,
        /// whereas the dto form takes only the dto.
        /// </summary>
        ProcessResponse UpdateResourceMaiboxPolicySettings(int mailboxId, ResourceMailboxPropertiesDto input, ApiUserDto user);

        ProcessResponse GetResourceMaiboxPolicySettings(int mailboxId, ApiUserDto user);

        #endregion
    }
}
