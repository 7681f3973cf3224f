using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Exceptions;
using BRARENEX.DAL.Entities;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    #region Handling

    /// <summary>
    /// Hands a resource-mailbox request to its handler with the request's transactions; a fault the
    /// handler throws is logged and answered as a bad request with its message.
    /// </summary>
    public static class ResourceMailboxRequestHandling
    {
        public static T WithErrorHandling<T>(this ApiController controller, T request) where T : ResourceMailboxRequestModel
        {
            var scope = controller.Request.GetDependencyScope();
            try
            {
                request.Handle((IExchangeResourceMailboxTransaction)scope.GetService(typeof(IExchangeResourceMailboxTransaction)),
                               (IExgMailboxTransaction)scope.GetService(typeof(IExgMailboxTransaction)));
                return request;
            }
            catch (Exception exception) when (!(exception is HttpResponseException) && !(exception is BadRequestException))
            {
                BRARENEX.Common.Logging.LogHelper.Logger.Error(exception);
                throw new BadRequestException(exception.Message);
            }
        }
    }

    /// <summary>
    /// A request of the resource-mailbox routes: what the action sets, the handler's result and its
    /// outcome.
    /// </summary>
    public abstract class ResourceMailboxRequestModel
    {
        public int ApiUserId { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }

        internal abstract void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes);

        /// <summary>
        /// Takes a transaction's outcome as the request's.
        /// </summary>
        protected void Done(StatusDto status)
        {
            IsSuccess = status != null && status.IsSuccess;
            Message = status?.Message;
        }
    }

    #endregion

    #region Mailboxes

    public class AddExchangeExgMailboxRequestModel : ResourceMailboxRequestModel
    {
        public ExchangeResourceMailboxDto Input { get; set; }
        public Organization Organization { get; set; }
        public User Owner { get; set; }
        public User Manager { get; set; }
        public List<string> EmailAddresses { get; set; }
        public ExchangeResourceMailboxDto ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            if (Organization == null)
                throw new BadRequestException("No organization " + Input.OrganizationId + ".");
            if (EmailAddresses.Contains(Input.PrimarySMTPAddress ?? ""))
                throw new BadRequestException(Input.PrimarySMTPAddress + " is already in use.");
            Input.OwnerId = Owner?.UserId ?? Organization.OwnerId;
            Input.ManagedBy = Manager?.UserName;
            Input.ApiUserId = ApiUserId;
            ResourceMailbox = resources.AddExchangeResourceMailbox(Input);
            IsSuccess = ResourceMailbox != null;
        }
    }

    public class GetResourceMailboxDetailsRequestModel : ResourceMailboxRequestModel
    {
        public int Id { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == Id);
        }
    }

    public class GetAllExchangeMailboxsRequestModel : ResourceMailboxRequestModel
    {
        public int OrgId { get; set; }
        public ExchangeResourceMailboxSearchDto SearchDto { get; set; }
        public List<ExchangeResourceMailbox> Mailboxes { get; set; }
        public List<ExchangeResourceMailbox> FilteredMailboxes { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailboxes = resources.RetrieveMany(x => x.OrganizationId == OrgId).ToList();
            var name = SearchDto.DisplayName ?? SearchDto.Name;
            var matched = Mailboxes.Where(x => string.IsNullOrEmpty(name) || (x.DisplayName ?? "").StartsWith(name, StringComparison.OrdinalIgnoreCase)).ToList();
            FilteredMailboxes = SearchDto.Page > 0 && SearchDto.PageSize > 0 ? matched.Skip((SearchDto.Page.Value - 1) * SearchDto.PageSize).Take(SearchDto.PageSize).ToList() : matched;
        }
    }

    public class UpdateExchangeExgMailboxStatusRequestModel : ResourceMailboxRequestModel
    {
        public int ExgMailboxId { get; set; }
        public ExgMailboxEnableDisableDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(resources.UpdateResourceMailboxStatus(ExgMailboxId, Input.IsDisabled));
        }
    }

    public class DeleteExchangeExgMailboxRequestModel : ResourceMailboxRequestModel
    {
        public int ResourcesMailboxId { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(resources.DeleteResourceMailbox(ResourcesMailboxId));
        }
    }

    #endregion

    #region Archive

    public class UpdateArchivalMbxRequestModel : ResourceMailboxRequestModel
    {
        public CreateArchiveMailboxDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.AddArchiveMailbox(Input));
        }
    }

    public class GetarcsrMbxSettingsRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeArchiveMailboxListDto ArchiveMbxDetail { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ArchiveMbxDetail = mailboxes.GetArchiveMailboxSettings(new GetArchiveMailboxSettingsDto { MailboxId = MailboxId });
        }
    }

    public class UpdateArchUsrMbxRequestModel : ResourceMailboxRequestModel
    {
        public UpdateArchiveMailboxDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.UpdateArchiveMailboxQuota(Input));
        }
    }

    public class UpdateArchUsrMbxSttsRequestModel : ResourceMailboxRequestModel
    {
        public UpdateArchiveMailboxStatusDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.UpdateArchiveMailboxStatus(Input));
        }
    }

    #endregion

    #region Properties

    public class UpdateExchangeResourceMailboxGeneralPropertiesRequestModel : ResourceMailboxRequestModel
    {
        public int ResourceMailboxId { get; set; }
        public UpdateUserGeneralPropertiesDto Input { get; set; }
        public StatusDto ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = ResourceMailboxId;
            ResourceMailbox = mailboxes.UpdateUserMailboxGeneralProperties(Input);
            Done(ResourceMailbox);
        }
    }

    public class GetExchangeResourceMailboxGeneralPropertiesRequestModel : ResourceMailboxRequestModel
    {
        public int ResourceMailboxId { get; set; }
        public ExchangeResourceMailbox ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ResourceMailbox = resources.Retrieve(x => x.Id == ResourceMailboxId);
        }
    }

    public class GetExchangeResourceMailboxAdvancedPropertiesRequestModel : ResourceMailboxRequestModel
    {
        public int ResourceMailboxId { get; set; }
        public ExchangeResourceMailbox ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ResourceMailbox = resources.Retrieve(x => x.Id == ResourceMailboxId);
        }
    }

    public class UpdateExchangeResourceMailboxAdvancedPropertiesRequestModel : ResourceMailboxRequestModel
    {
        public UserMailboxAdvancedPropertiesDto ResourceMailboxDto { get; set; }
        public UserMailboxAdvancedPropertiesDto ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ResourceMailbox = resources.UpdateResourceMailboxAdvancedProperties(ResourceMailboxDto);
            Done(ResourceMailbox);
        }
    }

    public class UpdateResourceMailboxPolicySettingRequestModel : ResourceMailboxRequestModel
    {
        public ResourceMailboxPropertiesDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(resources.UpdateResourceMaiboxPolicySettings(Input));
        }
    }

    public class GetResourceMaiboxPolicySettingsRequestModel : ResourceMailboxRequestModel
    {
        public int Id { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }
        public ResourceMailboxPropertiesDto Settings { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == Id);
            Settings = Mailbox == null ? null : resources.GetResourceMaiboxPolicySettings(Id);
        }
    }

    #endregion

    #region Addresses and forwarding

    public class GetExchangeResourceMailboxRequestModel : ResourceMailboxRequestModel
    {
        public int ResourceMailboxId { get; set; }
        public ExchangeResourceMailbox ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ResourceMailbox = resources.Retrieve(x => x.Id == ResourceMailboxId);
        }
    }

    public class AddResourceMailboxEmailRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPrimaryAddress { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.AddUserEmailAddresses(new AddUserMailboxEmailAddressDto { MailboxId = MailboxId, EmailAddress = EmailAddress, IsPrimaryAddress = IsPrimaryAddress }));
        }
    }

    public class DeleteResourceMailboxEmailRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public string EmailAddress { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.DeleteUserEmailAddresses(new DeleteUserMailboxEmailAddressDto { MailboxId = MailboxId, EmailAddress = EmailAddress }));
        }
    }

    public class SetPrimaryEmailAddressRequestModel : ResourceMailboxRequestModel
    {
        public SetPrimaryEmailAddressDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.SetPrimaryEmailAddress(Input));
        }
    }

    public class GetExchangeResourceMailboxForwardingAddressRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            var forwarding = Mailbox == null ? null : mailboxes.GetUserForwardingAddress(MailboxId);
            if (forwarding != null)
            {
                Mailbox.ForwardingAddress = forwarding.ForwardingAddress ?? forwarding.ForwardingSmtpAddress;
                Mailbox.ExchangeResourceMailboxDetail.DeliverToMailboxAndForward = forwarding.DeliverToMailboxAndForward;
            }
        }
    }

    public class UpdateResourceMailboxForwardingAddressRequestModel : ResourceMailboxRequestModel
    {
        public ExchangeMailboxForwardingDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Done(mailboxes.UpdateUserForwardingAddress(Input));
        }
    }

    public class GetMothStatsSummaryRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public DateTime StatDate { get; set; }
        public UserTypeEnum UserType { get; set; }
        public ExchangeMailboxStatsDto Stats { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Stats = mailboxes.GetUserStatistics(MailboxId);
            Done(Stats);
        }
    }

    #endregion

    #region Recipient lists

    public class GetExgUserMbxSendOnBehalfRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox ResourceMailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            ResourceMailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (ResourceMailbox != null)
                ResourceMailbox.ExchangeMailboxSendOnBehalves = mailboxes.GetUserSendOnBehalfUsers(MailboxId)?.ExchangeRecipients?.ToList() ?? new List<ExchangeRecipientDto>();
        }
    }

    public class AddExchangeResourceMailboxSendOnBehalfUserRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto SendOnBehalfUsers { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            SendOnBehalfUsers.MailboxId = MailboxId;
            Done(mailboxes.AddUserSendOnBehalfUsers(SendOnBehalfUsers));
        }
    }

    public class RemoveExchangeResourceMailboxSendOnBehalfUserRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto SendOnBehalfUsers { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            SendOnBehalfUsers.MailboxId = MailboxId;
            Done(mailboxes.RemoveUserSendOnBehalfUsers(SendOnBehalfUsers));
        }
    }

    public class GetExgResourceMbxAcceptedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (Mailbox != null)
                Mailbox.ExchangeMailboxWhiteLists = mailboxes.GetUserAcceptedSenders(MailboxId)?.ExchangeRecipients?.ToList() ?? new List<ExchangeRecipientDto>();
        }
    }

    public class AddExgResourceMbxAcceptedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.AddUserAcceptedSenders(Input));
        }
    }

    public class RemoveExgResourceMbxAcceptedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.RemoveUserAcceptedSenders(Input));
        }
    }

    public class GetExgResourceMbxRejectedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (Mailbox != null)
                Mailbox.ExchangeMailboxBlackLists = mailboxes.GetUserRejectedSenders(MailboxId)?.ExchangeRecipients?.ToList() ?? new List<ExchangeRecipientDto>();
        }
    }

    public class AddExgResourceMbxRejectedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.AddUserRejectedSenders(Input));
        }
    }

    public class RemoveExgResourceMbxRejectedSendersRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.RemoveUserRejectedSenders(Input));
        }
    }

    public class GetExgResourceMbxFullAccessPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (Mailbox != null)
                Mailbox.ExchangeMailboxFullAccessPermissions = mailboxes.GetUserFullAccessPermission(MailboxId)?.ExchangeRecipients?.ToList() ?? new List<ExchangeRecipientDto>();
        }
    }

    public class AddExgResourceMbxFullAccessPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.AddUserFullAccessPermission(Input));
        }
    }

    public class RemoveExgResourceMbxFullAccessPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.RemoveUserFullAccessPermission(Input));
        }
    }

    public class GetExgResourceMbxSendAsPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (Mailbox != null)
                Mailbox.ExchangeMailboxSendAsPermissions = mailboxes.GetUserSendAsPermission(MailboxId)?.ExchangeRecipients?.ToList() ?? new List<ExchangeRecipientDto>();
        }
    }

    public class AddExgResourceMbxSendAsPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.AddUserSendAsPermission(Input));
        }
    }

    public class RemoveExgResourceMbxSendAsPermissionRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MailboxId = MailboxId;
            Done(mailboxes.RemoveUserSendAsPermission(Input));
        }
    }

    public class GetExgResourceMbxsAllMembershipsRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeResourceMailbox Mailbox { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Mailbox = resources.Retrieve(x => x.Id == MailboxId);
            if (Mailbox != null)
                Mailbox.ExchangeGroupExchangeMailboxes = resources.ChangeResourceMailboxLists(MailboxId, null, true); // no ids: reads the lists only
        }
    }

    public class AddExchangeResourceMailboxToExchangeGroupRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            resources.ChangeResourceMailboxLists(MailboxId, Input.RecipientResourceIdList, true);
            IsSuccess = true;
        }
    }

    public class RemoveExchangeResourceMailboxFromExchangeGroupRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            resources.ChangeResourceMailboxLists(MailboxId, Input.RecipientResourceIdList, false);
            IsSuccess = true;
        }
    }

    #endregion

    #region Delegates and booking policies

    public class AddExgResourceMailboxDelegatesRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.AddDelegatesForResourceMailbox(Input));
        }
    }

    public class GetExgResourceMailboxDelegatessRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ResourceDelegateListDto Dlgts { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Dlgts = resources.GetDelegatesForResourceMailbox(MailboxId);
            Done(Dlgts);
        }
    }

    public class RemoveExgResourceMailboxDelegatesRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.RemoveDelegatesForResourceMailbox(Input));
        }
    }

    public class AddExchangeResourceMailboxResourceMailboxBookInPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.AddResourceMailboxBookInPolicyRequest(Input));
        }
    }

    public class GetExchangeResourceMailboxResourceMailboxBookInPolicysRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public PolicyUserListDto Dlgts { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Dlgts = resources.GetResourceMailboxBookInPolicyUsers(MailboxId);
            Done(Dlgts);
        }
    }

    public class RemoveExchangeResourceMailboxResourceMailboxBookInPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.RemoveResourceMailboxBookInPolicyUsers(Input));
        }
    }

    public class AddExchangeResourceMailboxResourceMailboxRequestInPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.AddResourceMailboxRequestInPolicyUsers(Input));
        }
    }

    public class GetExchangeResourceMailboxResourceMailboxRequestInPolicysRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public PolicyUserListDto Dlgts { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Dlgts = resources.GetResourceMailboxRequestInPolicyUsers(MailboxId);
            Done(Dlgts);
        }
    }

    public class RemoveExchangeResourceMailboxResourceMailboxRequestInPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.RemoveResourceMailboxRequestInPolicyUsers(Input));
        }
    }

    public class AddExchangeResourceMailboxResourceMailboxRequestOutPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.AddResourceMailboxOutPolicyUsers(Input));
        }
    }

    public class GetExchangeResourceMailboxResourceMailboxRequestOutPolicysRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public PolicyUserListDto Dlgts { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Dlgts = resources.GetResourceMailboxOutPolicyUsers(MailboxId);
            Done(Dlgts);
        }
    }

    public class RemoveExchangeResourceMailboxResourceMailboxRequestOutPolicyRequestModel : ResourceMailboxRequestModel
    {
        public int MailboxId { get; set; }
        public ExchangeRecipientListDto Input { get; set; }

        internal override void Handle(IExchangeResourceMailboxTransaction resources, IExgMailboxTransaction mailboxes)
        {
            Input.MapExchangeMailboxId = MailboxId;
            Done(resources.RemoveResourceMailboxOutPolicyUsers(Input));
        }
    }

    #endregion
}
