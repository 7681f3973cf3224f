using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Resources;
using HC.Common.HC.Constants;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 resource mailboxes: the background task's queue

        /// <summary>
        /// Makes the mailbox of the stored row in the organization's tenant, then finishes the row: its organization,
        /// its first detail row (its time zone), IsOperationCompleted, and IsSuccessful as the tenant answered.
        /// </summary>
        public void StartBackgroundTaskMessageQueue(OrgDataPush message)
        {
            Queue(() =>
            {
                var made = false;
                var mailbox = DbRepository.ExchangeMailboxes.FirstOrDefault(m => m.ExchangeMailboxId == message.ExchangeMailboxId && m.OperationId == message.OperationId);
                if (mailbox == null)
                    return;
                try
                {
                    ChangeOffice365Mailbox(message.OrganizationId, MailboxSettings(mailbox, message.EmailDomain), (endpoint, settings) => endpoint.CreateResourceMailbox(settings));
                    made = true;
                }
                finally
                {
                    using (var scope = new UnitOfWorkScope())
                    {
                        mailbox.OrganizationId = message.OrganizationId;
                        mailbox.IsSuccessful = made;
                        mailbox.IsOperationCompleted = true;
                        scope.Repository<ExchangeMailbox>().Update(mailbox);
                        if (made)
                            scope.Repository<ExchangeMailboxDetail>().Insert(new ExchangeMailboxDetail { ExchangeMailboxId = mailbox.ExchangeMailboxId, TimeZoneId = message.TimeZoneId, OWA = true, MAPI = true });
                        scope.Complete();
                    }
                }
            });
        }

        /// <summary>
        /// Sets each mailbox's settings of the detail row named in its tenant.
        /// </summary>
        public void StartBackgroundTaskMessageQueue(NotificationCreationMessage message)
        {
            Queue(() =>
            {
                var detail = DbRepository.ExchangeMailboxDetails.FirstOrDefault(d => d.ExchangeMailboxDetailId == message.ExchangeMBUpdateDetailId);
                foreach (var mailbox in message.ExchangeMailboxIds.Select(id => DbRepository.ExchangeMailboxes.FirstOrDefault(m => m.ExchangeMailboxId == id)).Where(m => m != null && detail != null))
                {
                    ChangeOffice365Mailbox(mailbox.OrganizationId, MailboxSettings(mailbox, mailbox.ExchangeMailDomain?.MailDomain), (endpoint, settings) => endpoint.UpdateMailboxAdvancedSettings(settings, new ExchAdvancePropertiesPDto
                    {
                        HideFromAddressBook = detail.IsHiddenFromGAL
                    }));
                }
            });
        }

        /// <summary>
        /// Brings the resource mailbox's delegates, booking policy list (as kept now) or booking settings into its
        /// tenant: an Add sends the list's recipients, a Remove the recipients the tenant holds that the list has no
        /// more, an Update the settings.
        /// </summary>
        public void StartBackgroundTaskMessageQueue(ResourceMailboxOsInvokeList message)
        {
            Queue(() =>
            {
                var mailbox = DbRepository.ExchangeMailboxes.FirstOrDefault(m => m.ExchangeMailboxId == message.ExchangeMailboxId);
                if (mailbox == null)
                    return;
                var settings = MailboxSettings(mailbox, mailbox.ExchangeMailDomain?.MailDomain);
                if (message.RoleType == HC_CompanyConstants.USER_ROLE_RESOURCE_MAILBOX_POLICY_PRIORITY)
                {
                    var policy = DbRepository.ExUserMailboxPolicies.FirstOrDefault(p => p.ExchangeMailboxId == mailbox.ExchangeMailboxId);
                    if (policy != null)
                        ChangeOffice365Mailbox(mailbox.OrganizationId, settings, (endpoint, s) => endpoint.UpdateResourceMaiboxPolicySettings(s, new ResourceMailboxPropertiesPDto
                        {
                            AutoAcceptAgent = policy.AutoAcceptAgent, AutoProcessMeetingRequests = policy.AutoProcessMeetingRequests,
                            AcceptMeetingOnlyDuringWorkHrs = policy.AcceptMeetingOnlyDuringWorkHrs, DeclineDuplicateMeetings = policy.DeclineDuplicateMeetings,
                            DeclineMeetingBeyondLimit = policy.DeclineMeetingBeyondLimit, MaxMeetingLimit = policy.MaxMeetingLimit,
                            DeclineConflictingRecurringMeetings = policy.DeclineConflictingRecurringMeetings, DeclineConflictingMeetings = policy.DeclineConflictingMeetings,
                            AutomatedMeetingProcessing = policy.AutomatedMeetingProcessing, AddConfirmationToMeeting = policy.AddConfirmationToMeeting
                        }));
                    return;
                }
                var kept = RecipientsKept(mailbox.ExchangeMailboxId, message.RoleType);
                var add = message.OsCommand == HC_CompanyConstants.ADD_POWERSHELL_COMMAND;
                Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto, StatusPDto> change;
                Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, System.Collections.Generic.IEnumerable<string>> held;
                switch (message.RoleType)
                {
                    case HC_CompanyConstants.USER_ROLE_DELEGATE_MBX_PRIORITY:
                        change = add ? (Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto, StatusPDto>)((e, s, r) => e.AddDelegatesForResourceMailbox(s, r)) : (e, s, r) => e.RemoveDelegatesForResourceMailbox(s, r);
                        held = (e, s) => e.GetDelegatesForResourceMailbox(s).Recipients;
                        break;
                    case HC_CompanyConstants.USER_ROLE_BOOKINPOLICY_PRIORITY:
                        change = add ? (Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto, StatusPDto>)((e, s, r) => e.AddResourceMailboxBookInPolicyRequest(s, r)) : (e, s, r) => e.RemoveResourceMailboxBookInPolicyUsers(s, r);
                        held = (e, s) => e.GetResourceMailboxBookInPolicyUsers(s).Recipients;
                        break;
                    case HC_CompanyConstants.USER_ROLE_REQUESTINPOLICY_PRIORITY:
                        change = add ? (Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto, StatusPDto>)((e, s, r) => e.AddResourceMailboxRequestInPolicyUsers(s, r)) : (e, s, r) => e.RemoveResourceMailboxRequestInPolicyUsers(s, r);
                        held = (e, s) => e.GetResourceMailboxRequestInPolicyUsers(s).Recipients;
                        break;
                    default:
                        change = add ? (Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, ExchangeRecipientListPDto, StatusPDto>)((e, s, r) => e.AddResourceMailboxOutPolicyUsers(s, r)) : (e, s, r) => e.RemoveResourceMailboxOutPolicyUsers(s, r);
                        held = (e, s) => e.GetResourceMailboxOutPolicyUsers(s).Recipients;
                        break;
                }
                ChangeOffice365Mailbox(mailbox.OrganizationId, settings, (endpoint, s) => change(endpoint, s, new ExchangeRecipientListPDto
                {
                    Recipients = add ? kept : held(endpoint, s).Where(r => !kept.Contains(r, StringComparer.OrdinalIgnoreCase)).ToList()
                }));
            });
        }

        public void ChangeOffice365Mailbox(int organizationId, ExchangeMailboxSettingsPDto mailbox, Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, StatusPDto> change)
        {
            var status = ReadOffice365Mailbox(organizationId, mailbox, change);
            if (status == null || !status.IsSucceed)
                throw new HCException(status?.StatusMessage ?? Messages.Failure);
        }

        public T ReadOffice365Mailbox<T>(int organizationId, ExchangeMailboxSettingsPDto mailbox, Func<IOffice365Endpoint, ExchangeMailboxSettingsPDto, T> read)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                mailbox.Settings = settings;
                mailbox.CustomerId = customerId;
                return read(endpoint, mailbox);
            });
        }

        /// <summary>
        /// The mailbox as its tenant knows it: by its primary address.
        /// </summary>
        internal static ExchangeMailboxSettingsPDto MailboxSettings(ExchangeMailbox mailbox, string mailDomain)
        {
            return new ExchangeMailboxSettingsPDto
            {
                Name = mailbox.Name,
                DisplayName = mailbox.DisplayName,
                EmailAddress = mailbox.PrimaryEmailAddress ?? mailbox.SamAccountName + HC_CommonConstants.AT_THE_RATE + mailDomain,
                ManagedBy = mailbox.ManagedBy,
                ResourceType = mailbox.MailboxType
            };
        }

        /// <summary>
        /// The addresses of the delegates, or of the booking policy list, kept for the mailbox.
        /// </summary>
        private static System.Collections.Generic.List<string> RecipientsKept(int mailboxId, int roleType)
        {
            if (roleType == HC_CompanyConstants.USER_ROLE_DELEGATE_MBX_PRIORITY)
                return DbRepository.ExUserExchangeDelegateRecipients.Where(d => d.ExchangeMailboxId == mailboxId).Select(d => d.RecipientPrimaryEmailId).ToList();
            var entity = roleType == HC_CompanyConstants.USER_ROLE_OUTOFPOLICY_PRIORITY ? HC_CompanyConstants.ExEntityConstants.OutPolicy : HC_CompanyConstants.ExEntityConstants.InPolicy;
            var action = roleType == HC_CompanyConstants.USER_ROLE_BOOKINPOLICY_PRIORITY ? HC_CompanyConstants.EntityActionConstants.BookInPolicy
                : roleType == HC_CompanyConstants.USER_ROLE_REQUESTINPOLICY_PRIORITY ? HC_CompanyConstants.EntityActionConstants.RequestInPolicy : HC_CompanyConstants.EntityActionConstants.OutOfPolicy;
            return DbRepository.ExResourceMboxPolicies.Where(p => p.ExchangeMailboxId == mailboxId && p.EntityType == entity && p.EntityActionType == action)
                .Select(p => p.RecipientPrimaryEmailId).ToList();
        }

        /// <summary>
        /// The queue: each message is done on the thread pool after the caller returns, in units of work of its own
        /// (the caller's does not flow to it); a failure is logged.
        /// </summary>
        private static void Queue(Action work)
        {
            using (ExecutionContext.SuppressFlow())
            {
                Task.Run(() =>
                {
                    try
                    {
                        work();
                    }
                    catch (Exception exception)
                    {
                        LogHelper.LogError(exception);
                    }
                });
            }
        }

        #endregion
    }
}
