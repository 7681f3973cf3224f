/*
 * Adapts the endpoint interface to a generated WCF client. ConnectTo builds one client from a
 * binding and an address made from the service detail. Each operation then makes one call on that
 * client with its arguments unchanged and returns the client's result, and Dispose closes the
 * client. The single client field is the only state, and all operations share it, so the needed
 * order is ConnectTo, then any number of operations, then Dispose. The operations cover tenant and
 * customer setup, Exchange mailboxes, lists, contacts, resource mailboxes and public folders,
 * SharePoint sites, groups and users, Skype tenant and user policies, and Exchange migration
 * batches.
 */
using System;
using System.ServiceModel;

using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the Office 365 agent
    /// through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinOffice365Endpoint : IOffice365Endpoint , System.IDisposable
    {
        /// <summary>
        /// Null until ConnectTo runs, and never set back to null, not even by Dispose. Each
        /// operation dereferences it without a check. Calling an operation before ConnectTo
        /// therefore throws NullReferenceException, and calling one after Dispose reaches the
        /// closed client instead of failing on null.
        /// </summary>
        private Office365ServiceClient _serviceClient;

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            _serviceClient = new Office365ServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.Office365EndpointService));
        }

        /// <summary>
        /// This and each operation below make one call on the client with the same arguments in the
        /// same order and return its result unchanged. Nothing is checked, cached or retried, and
        /// no exception is caught, so faults, timeouts and communication errors from the client
        /// reach the caller. The caller waits for the reply, since the result type is the DTO
        /// itself and not a task.
        /// </summary>
        public StatusPDto CheckConnectivity(Office365CspSettingsPDto settings)
        {
            // The agent's answer arrives as a StatusPDto. If the agent itself cannot be reached,
            // the client call throws instead of returning a status, so callers must handle both
            // outcomes.
            return _serviceClient.CheckConnectivity(settings);
        }

        /// <summary>
        /// Takes the same settings type as CheckConnectivity, GetRelationshipRequestUrl and
        /// GetPartners, so one settings object can serve all four calls.
        /// </summary>
        public Office365OrganizationListPDto GetAllCustomers(Office365CspSettingsPDto settings)
        {
            return _serviceClient.GetAllCustomers(settings);
        }

        public Office365OrganizationPDto AddOffice365Organization(Office365OrganizationPDto organization)
        {
            // The argument and the result share a type. The argument is serialized for the call
            // and not updated in place, so any values filled in by the agent must be read from the
            // returned object.
            return _serviceClient.AddOffice365Organization(organization);
        }

        /// <summary>
        /// Deletion takes its own request type, not the Office365OrganizationPDto that
        /// AddOffice365Organization returns, so the caller builds that request separately.
        /// </summary>
        public StatusPDto DeleteOffice365Organization(Office365DeleteOrganizationPDto organization)
        {
            return _serviceClient.DeleteOffice365Organization(organization);
        }

        public Office365OfferOrdersPDto AddOrganizationSubscription(Office365OfferOrdersPDto offers)
        {
            // Same in-and-out shape as AddOffice365Organization: read what the agent filled in
            // from the returned object, here and in the two subscription updates below.
            return _serviceClient.AddOrganizationSubscription(offers);
        }

        public Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(Office365SubscriptionUpdatePDto subscription)
        {
            return _serviceClient.UpdateOrganizationSubscription(subscription);
        }

        /// <summary>
        /// A status change goes through its own type and client member, separate from
        /// UpdateOrganizationSubscription. Nothing here combines the two into one call.
        /// </summary>
        public Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(Office365SubscriptionStatusPDto subscription)
        {
            return _serviceClient.UpdateOrganizationSubscriptionStatus(subscription);
        }

        public Office365UserAccountPDto AddUserAccount(Office365UserAccountPDto user)
        {
            // The user object sent and the one returned are distinct instances after the round
            // trip, so keep the returned one when later calls need the agent's values.
            return _serviceClient.AddUserAccount(user);
        }

        public Office365DeleteUserPDto DeleteUserAccount(Office365DeleteUserPDto user)
        {
            // Unlike DeleteOffice365Organization, the result here is the delete request type
            // itself and not a StatusPDto, so callers handle a different result type for the two
            // deletes.
            return _serviceClient.DeleteUserAccount(user);
        }

        public Office365UserLicencesPDto UpdateUserAccountLicenses(Office365UserLicencesPDto licenses)
        {
            // The whole license object is forwarded and returned as one value. This class does no
            // merging with the user's current licenses.
            return _serviceClient.UpdateUserAccountLicenses(licenses);
        }

        public Office365OffersPDto GetOffers(Office365GetOfferPDto category)
        {
            // The category object is forwarded as given, so an empty or null filter is passed on
            // unchanged and the agent's reply decides what comes back.
            return _serviceClient.GetOffers(category);
        }

        public StatusPDto ChangeUserAccountPassword(Office365UserPasswordPDto user)
        {
            // Separate from ChangeUserPassword further down, which takes an
            // ExchangeMailboxPasswordPDto and calls a different client member. The password
            // travels inside the argument and is not read or altered here.
            return _serviceClient.ChangeUserAccountPassword(user);
        }

        public Office365OrganizationPDto GetCustomerDetails(Office365OrganizationPDto settings)
        {
            // Takes and returns Office365OrganizationPDto, the same type AddOffice365Organization
            // returns, so a result of that call can be passed here as it is.
            return _serviceClient.GetCustomerDetails(settings);
        }

        public RelationshipRequestUrlPDto GetRelationshipRequestUrl(Office365CspSettingsPDto settings)
        {
            return _serviceClient.GetRelationshipRequestUrl(settings);
        }

        public Office365UserAccountListPDto GetUsers(Office365TenantSettingsPDto settings)
        {
            // Uses Office365TenantSettingsPDto, not the CSP settings type taken by the customer
            // and partner calls above.
            return _serviceClient.GetUsers(settings);
        }

        public Office365PartnerListPDto GetPartners(Office365CspSettingsPDto settings)
        {
            return _serviceClient.GetPartners(settings);
        }

        public Office365PartnerMpnProfile GetPartnerByMpnId(Office365PartnerMpnProfile partner)
        {
            // The profile type has no PDto suffix but goes through the same round trip. The
            // returned profile is a new object, not the argument with fields added.
            return _serviceClient.GetPartnerByMpnId(partner);
        }

        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            // This and the six mail-domain members below all take ExchangeMailDomainPDto. Add,
            // delete, confirm and the existence check answer with StatusPDto, and the two list
            // calls return ExchangeMailDomainListPDto.
            return _serviceClient.AddOrganizationMailDomain(domainInfo);
        }

        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return _serviceClient.DeleteOrganizationMailDomain(domainInfo);
        }

        public StatusPDto ConfirmMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return _serviceClient.ConfirmMailDomain(domainInfo);
        }

        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            // Existence comes back as a StatusPDto rather than a bool, so the caller reads the
            // answer from the status object.
            return _serviceClient.CheckMailDomainExists(domainInfo);
        }

        public ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return _serviceClient.GetMailDomains(domainInfo);
        }

        public ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return _serviceClient.GetUnverifiedMailDomains(domainInfo);
        }

        public ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto)
        {
            // Returns the same type it takes, so the DNS record data comes back inside a fresh
            // ExchangeMailDomainPDto, not inside the argument.
            return _serviceClient.GetUnverifiedMailDomainDnsRecord(mailDomainPDto);
        }

        public ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Get and update use the same properties type. A value read here can be changed and
            // sent back through UpdateMailboxGeneralSettings with the same mailbox argument.
            return _serviceClient.GetMailboxGeneralSettings(mailboxInfo);
        }

        public StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            // mailboxInfo selects the target and oProperties carries the values. They go to the
            // client in this order, so swapping arguments of the same types would not compile, but
            // mixing up mailboxes would.
            return _serviceClient.UpdateMailboxGeneralSettings(mailboxInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // ExchAdvancePropertiesPDto is shared with lists, contacts and public folders, so one
            // type carries advanced settings for several kinds of object.
            return _serviceClient.GetMailboxAdvancedSettings(mailboxInfo);
        }

        public StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            // Pairs with GetMailboxAdvancedSettings above in the same way the general-settings
            // pair works.
            return _serviceClient.UpdateMailboxAdvancedSettings(mailboxInfo, oProperties);
        }

        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Returns only a status. The archive's settings are read back through
            // GetArchiveMailboxSetting.
            return _serviceClient.CreateArchiveMailbox(mailboxInfo);
        }

        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            // The flag is forwarded as given. This method does not compare it with the current
            // state read by GetArchiveMailboxSetting, so repeating a value sends the same request
            // again.
            return _serviceClient.UpdateArchiveMailbox(mailboxInfo, isEnabled);
        }

        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Returns a list type even though it takes a single mailbox, so callers handle zero,
            // one or several entries.
            return _serviceClient.GetArchiveMailboxSetting(mailboxInfo);
        }

        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetUserEmailAddresses(mailboxInfo);
        }

        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Add, delete and set-primary take only the mailbox settings object, so the address to
            // act on travels inside that object, not as a separate argument.
            return _serviceClient.AddUserEmailAddress(mailboxInfo);
        }

        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.DeleteUserEmailAddress(mailboxInfo);
        }

        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.SetPrimaryEmailAddress(mailboxInfo);
        }

        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            // The password travels inside the argument and is passed to the client without being
            // read, logged or changed here.
            return _serviceClient.ChangeUserPassword(userMailboxPasswordPDto);
        }

        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetUserSendOnBehalfUsers(mailboxInfo);
        }

        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            // The recipient list is the second argument. An empty list is still forwarded, and any
            // effect of it is decided by the agent.
            return _serviceClient.AddUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetUserStatistics(mailboxInfo);
        }

        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Distinct from DeleteUserAccount: this one takes the mailbox settings type, returns
            // StatusPDto and calls a different client member.
            return _serviceClient.DeleteUser(mailboxInfo);
        }

        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Answers with the lists that hold the user as a recipient list, the same type the
            // sender calls use.
            return _serviceClient.GetAllListsOfUser(mailboxInfo);
        }

        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetMailboxLitigationHoldSettings(mailboxInfo);
        }

        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            // Pairs with GetMailboxLitigationHoldSettings, which returns the same settings type,
            // so a read value can be edited and sent back with the same mailbox argument.
            return _serviceClient.UpdateMailboxLitigationHoldSettings(mailboxInfo, settings);
        }

        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // The accepted-sender and rejected-sender members share one pattern. The get returns
            // ExchangeRecipientListPDto, and add and remove take that same type, so a list read
            // here can be edited and passed straight to either.
            return _serviceClient.GetUserAcceptedSenders(mailboxInfo);
        }

        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddUserAcceptedSenders(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveUserAcceptedSenders(mailboxInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetUserRejectedSenders(mailboxInfo);
        }

        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddUserRejectedSenders(mailboxInfo, toUsers);
        }

        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveUserRejectedSenders(mailboxInfo, toUsers);
        }

        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // The full-access get and add use ExchangePermissionUserListPDto, but the remove takes
            // ExchangeRecipientListPDto. A list read here therefore cannot be handed directly to
            // RemoveUserFullAccessPermission.
            return _serviceClient.GetUserFullAccessPermission(mailboxInfo);
        }

        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return _serviceClient.AddUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return _serviceClient.RemoveUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        /// <summary>
        /// The send-as add and remove take ExchangeRecipientListPDto, while GetUserSendAsPermission
        /// returns ExchangePermissionUserListPDto. A read result has to be turned into a recipient
        /// list before it is removed.
        /// </summary>
        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return _serviceClient.AddUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return _serviceClient.RemoveUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return _serviceClient.GetUserSendAsPermission(mailboxInfo);
        }

        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // The same forwarding type is used by UpdateUserForwardingAddress and, with a
            // public-folder argument added, by UpdatePublicFolderForwardingAddresses.
            return _serviceClient.GetUserForwardingAddress(mailboxInfo);
        }

        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            // Takes no separate mailbox argument, so the forwarding object alone names the mailbox
            // it applies to.
            return _serviceClient.UpdateUserForwardingAddress(forwardingInfo);
        }

        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto)
        {
            // The update takes one MailboxActiveSyncSettingsPDto, while GetUserActiveSyncSettings
            // returns a list of that kind, so the caller picks one entry to send back.
            return _serviceClient.UpdateUserActiveSyncSettings(asSettingsPDto);
        }

        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto settings)
        {
            // This and GetActiveSyncPolicies take the same ExchangeSettingsPDto but return
            // different types: ActiveSyncPolicyListPDto here and MailboxActiveSyncSettingsListPDto
            // there. Callers choose by the result type they need.
            return _serviceClient.GetAllActiveSyncPoliciesSettings(settings);
        }

        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return _serviceClient.GetUserActiveSyncSettings(mbxSettingsPDto);
        }

        public MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(ExchangeSettingsPDto settings)
        {
            return _serviceClient.GetActiveSyncPolicies(settings);
        }

        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            // The parameter name is kept as it stands. The value goes to the client unchanged, and
            // a single policy comes back.
            return _serviceClient.GetActiveSyncPolicySettings(activeSyncPolicySto);
        }

        public StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo)
        {
            // Create, remove, member changes and the list email-address calls below all take
            // ExchangeGroupSettingPDto as the first or only argument.
            return _serviceClient.CreateList(groupInfo);
        }

        public StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.RemoveList(groupInfo);
        }

        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo)
        {
            // The single-member add and remove take the group settings alone, so whatever names
            // the member travels inside groupInfo. The bulk forms pass the members as a separate
            // MemberListPDto.
            return _serviceClient.AddMemberToList(groupInfo);
        }

        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            // The whole member list goes in one client call. Partial success is only visible
            // through the returned StatusPDto, since this method does not split or repeat the
            // call.
            return _serviceClient.AddMemberToListBulk(groupInfo, memberListPDto);
        }

        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            return _serviceClient.RemoveMemberFromListBulk(groupInfo, memberListPDto);
        }

        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.RemoveMemberFromList(groupInfo);
        }

        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo)
        {
            // Returns the same MemberListPDto type the bulk calls take, so a result can be
            // filtered and passed to RemoveMemberFromListBulk.
            return _serviceClient.GetListMembers(groupInfo);
        }

        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties)
        {
            // Uses the same advanced-properties type as mailboxes, contacts and public folders.
            // Pairs with GetListSettings below.
            return _serviceClient.UpdateListSettings(groupInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.GetListSettings(groupInfo);
        }

        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // Takes mailbox settings rather than group settings and answers with a StatusPDto, not
            // a bool, so the group to test is carried inside the mailbox object.
            return _serviceClient.IsUserMemberOfGroup(mailboxInfo);
        }

        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.UpdateListAdministrator(groupInfo);
        }

        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo)
        {
            // Takes one group settings object and returns a distribution-group list, so the
            // argument serves as a query and not as a single target.
            return _serviceClient.GetAllLists(groupInfo);
        }

        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.GetListEmailAddresses(groupInfo);
        }

        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            // Like the mailbox forms, add, delete and set-primary pass the address inside
            // groupInfo, not as a separate argument.
            return _serviceClient.AddListEmailAddress(groupInfo);
        }

        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.DeleteListEmailAddress(groupInfo);
        }

        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.SetListPrimaryEmailAddress(groupInfo);
        }

        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            // List senders follow the mailbox pattern: the get returns ExchangeRecipientListPDto
            // and add and remove take the same type.
            return _serviceClient.GetListAcceptedSenders(groupInfo);
        }

        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddListAcceptedSenders(groupInfo, toUsers);
        }

        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveListAcceptedSenders(groupInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.GetListRejectedSenders(groupInfo);
        }

        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddListRejectedSenders(groupInfo, toUsers);
        }

        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveListRejectedSenders(groupInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.GetListsSendOnBehalfUsers(groupInfo);
        }

        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddListSendOnBehalfUsers(groupInfo, toUsers);
        }

        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveListSendOnBehalfUsers(groupInfo, toUsers);
        }

        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            // As with mailboxes, list send-as add and remove take ExchangeRecipientListPDto, while
            // GetListSendAsPermission returns ExchangePermissionUserListPDto.
            return _serviceClient.AddListSendAsPermission(groupInfo, permissionUsers);
        }

        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return _serviceClient.RemoveListSendAsPermission(groupInfo, permissionUsers);
        }

        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo)
        {
            return _serviceClient.GetListSendAsPermission(groupInfo);
        }

        public StatusPDto CreateContact(ExchangeContactSettingPDto contactInfo)
        {
            // Contact members take ExchangeContactSettingPDto as the first or only argument.
            // Create, delete and disable each call their own client member.
            return _serviceClient.CreateContact(contactInfo);
        }

        public StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.DeleteContact(contactInfo);
        }

        public StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo)
        {
            // A separate call from DeleteContact. Which of the two to use is the caller's choice,
            // since this class maps each one to its own client member.
            return _serviceClient.DisableContact(contactInfo);
        }

        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties)
        {
            // The contact settings pair reuses the advanced and general properties types from
            // mailboxes, so the same DTOs move between those calls.
            return _serviceClient.UpdateContactAdvancedSettings(contactInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.GetContactAdvancedSettings(contactInfo);
        }

        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return _serviceClient.UpdateContactGeneralSettings(contactInfo, oProperties);
        }

        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.GetContactGeneralSettings(contactInfo);
        }

        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            // Contact sender lists use the same recipient list type for get, add and remove. The
            // gets carry a MailContact prefix that the add and remove do not.
            return _serviceClient.AddContactAcceptedSenders(contactInfo, senders);
        }

        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return _serviceClient.RemoveContactAcceptedSenders(contactInfo, senders);
        }

        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.GetMailContactAcceptedSenders(contactInfo);
        }

        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return _serviceClient.AddContactRejectedSenders(contactInfo, senders);
        }

        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return _serviceClient.RemoveContactRejectedSenders(contactInfo, senders);
        }

        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.GetMailContactRejectedSenders(contactInfo);
        }

        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.GetContactEmailAddresses(contactInfo);
        }

        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            // The address travels inside contactInfo. Removal here is named Remove where the
            // mailbox and list forms use Delete, and each maps to its own client member.
            return _serviceClient.AddContactEmailAddress(contactInfo);
        }

        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.RemoveContactEmailAddress(contactInfo);
        }

        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return _serviceClient.SetContactPrimaryEmailAddress(contactInfo);
        }

        public StatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            // Takes only mailbox settings, so the kind of resource is carried inside that object.
            // The result is a plain status.
            return _serviceClient.CreateResourceMailbox(mbxSettingsPDto);
        }

        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto)
        {
            // Takes an OrganizationalUnitPDto, unlike the other public-folder calls, which take
            // ExchangePFSettingPDto, and answers existence through a StatusPDto.
            return _serviceClient.CheckPublicFolderExists(orgUnitPDto);
        }

        public ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto)
        {
            // Queries by ExchangeOrganizationPDto, which is not used elsewhere in this class, and
            // returns a resource mailbox list.
            return _serviceClient.GetResourceMailboxList(exgOrgPDto);
        }

        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            // Delegates are added and removed with ExchangeRecipientListPDto but read back as
            // ResourceDelegateListPDto, so a read result is converted before it is removed.
            return _serviceClient.AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }

        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return _serviceClient.GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto);
        }

        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }

        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            // The book-in, request-in and out policy members all add and remove with
            // ExchangeRecipientListPDto and read back with PolicyUserListPDto. The add for book-in
            // is named Request where the get and remove say Users.
            return _serviceClient.AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers);
        }

        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return _serviceClient.GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto);
        }

        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return _serviceClient.GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto);
        }

        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }

        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return _serviceClient.GetResourceMailboxOutPolicyUsers(mbxSettingsPDto);
        }

        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }

        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties)
        {
            // The method name keeps the client member's spelling, and the call below must match
            // that spelling exactly to compile.
            return _serviceClient.UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties);
        }

        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            // Returns the same ResourceMailboxPropertiesPDto type the update takes, so a read
            // value can be edited and sent back.
            return _serviceClient.GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto);
        }

        public StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            // Public-folder members take ExchangePFSettingPDto as the first or only argument.
            // CreatePublicFolder and CreatePublicFolderEx call two different client members with
            // the same argument type.
            return _serviceClient.CreatePublicFolder(pfInfo);
        }

        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.CreatePublicFolderEx(pfInfo);
        }

        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.DeletePublicFolder(pfInfo);
        }

        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            // Client permission add, remove and update each pass only pfInfo, so the user and
            // rights travel inside that object. GetPublicFolderClientPermission returns them as
            // ExchangePFUsersListPDto.
            return _serviceClient.AddPublicFolderClientPermission(pfInfo);
        }

        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.RemovePublicFolderClientPermission(pfInfo);
        }

        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.UpdatePublicFolderClientPermission(pfInfo);
        }

        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderClientPermission(pfInfo);
        }

        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            // Mail-enabling and mail-disabling are separate calls. GetPFEmailAddress and
            // GetPublicFolderEmailAddresses then read one address or a list.
            return _serviceClient.MailEnablePublicFolder(pfInfo);
        }

        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.MailDisablePublicFolder(pfInfo);
        }

        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPFEmailAddress(pfInfo);
        }

        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPFType(pfInfo);
        }

        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo)
        {
            // Takes one folder settings object but returns a folder list, so quota data may cover
            // more than the single folder named.
            return _serviceClient.GetPublicFoldersQuota(pfInfo);
        }

        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            // The folder settings pair and the folder mail settings pair below both use
            // ExchAdvancePropertiesPDto but call different client members, so the same type
            // carries two distinct setting groups.
            return _serviceClient.UpdatePublicFolderSettings(pfInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderSettings(pfInfo);
        }

        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return _serviceClient.UpdatePublicFolderMailSettings(pfInfo, oProperties);
        }

        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderMailSettings(pfInfo);
        }

        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderEmailAddresses(pfInfo);
        }

        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            // As elsewhere, the address to add, delete or make primary travels inside pfInfo.
            return _serviceClient.AddPublicFolderEmailAddress(pfInfo);
        }

        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.DeletePublicFolderEmailAddress(pfInfo);
        }

        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.SetPublicFolderPrimaryEmailAddress(pfInfo);
        }

        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo)
        {
            // Folder sender lists follow the same get, add and remove pattern with
            // ExchangeRecipientListPDto.
            return _serviceClient.GetPublicFolderAcceptedSenders(pfInfo);
        }

        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddPublicFolderAcceptedSenders(pfInfo, toUsers);
        }

        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemovePublicFolderAcceptedSenders(pfInfo, toUsers);
        }

        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderRejectedSenders(pfInfo);
        }

        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.AddPublicFolderRejectedSenders(pfInfo, toUsers);
        }

        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return _serviceClient.RemovePublicFolderRejectedSenders(pfInfo, toUsers);
        }

        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo)
        {
            // Reads forwarding as PfForwardingListPDto, while the update takes
            // ExchangeMailboxForwardingPDto beside pfInfo, so a read entry is mapped to the
            // forwarding type before it is sent back.
            return _serviceClient.GetPublicFolderForwardingAddresses(pfInfo);
        }

        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return _serviceClient.UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo);
        }

        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy)
        {
            // The flag is forwarded unchanged as the second argument next to the folder settings.
            return _serviceClient.CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy);
        }

        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.DeletePublicFolderMailbox(pfInfo);
        }

        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo)
        {
            // The folder-mailbox settings pair also uses ExchAdvancePropertiesPDto, through its
            // own client members.
            return _serviceClient.GetPFMailboxSettings(pfInfo);
        }

        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return _serviceClient.UpdatePFMailboxSettings(pfInfo, oProperties);
        }

        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo)
        {
            return _serviceClient.GetPublicFolderMailboxes(pfInfo);
        }

        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo)
        {
            // Same argument and result types as GetPublicFolderMailboxes, but a different client
            // member, so the two can return different contents.
            return _serviceClient.GetPublicFolderMailboxesEx(pfInfo);
        }

        public SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(SharePointOnlineWebTemplatePDto settings)
        {
            // SharePoint members take SharePointOnline DTOs. Sites are addressed through
            // SharePointOnlineSitePDto in create, update, delete and the site queries below.
            return _serviceClient.GetSharePointWebTemplates(settings);
        }

        public SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(SharePointOnlineSitePDto settings)
        {
            return _serviceClient.GetSharePointTenantDetails(settings);
        }

        public StatusPDto CreateSharePointSite(SharePointOnlineSitePDto site)
        {
            return _serviceClient.CreateSharePointSite(site);
        }

        public StatusPDto UpdateSharePointSite(SharePointOnlineSitePDto site)
        {
            return _serviceClient.UpdateSharePointSite(site);
        }

        public StatusPDto DeleteSharePointSite(SharePointOnlineSitePDto site)
        {
            return _serviceClient.DeleteSharePointSite(site);
        }

        public SharePointOnlineSiteDetails GetSharePointSiteDetails(SharePointOnlineSitePDto site)
        {
            // The result type has no PDto suffix, unlike the other SharePoint results.
            return _serviceClient.GetSharePointSiteDetails(site);
        }

        public SharePointOnlineSiteListPDto GetSharePointOnlineSites(SharePointOnlineSitePDto site)
        {
            return _serviceClient.GetSharePointOnlineSites(site);
        }

        public SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(SharePointOnlineSitePDto site)
        {
            return _serviceClient.GetSharePointOnlineSiteRoles(site);
        }

        public SharePointOnlineGroupListPDto GetSharePointSiteGroups(SharePointOnlineSitePDto site)
        {
            return _serviceClient.GetSharePointSiteGroups(site);
        }

        public StatusPDto CreateSharePointGroup(SharePointOnlineGroupPDto group)
        {
            // Groups are created and deleted with SharePointOnlineGroupPDto, while user and role
            // changes use their own update types.
            return _serviceClient.CreateSharePointGroup(group);
        }

        public StatusPDto DeleteSharePointGroup(SharePointOnlineGroupPDto group)
        {
            return _serviceClient.DeleteSharePointGroup(group);
        }

        public StatusPDto UpdateSharePointGroupUsers(SharePointOnlineUpdateGroupUsersPDto group)
        {
            // Users and roles are updated in separate calls with separate request types. Changing
            // both takes two calls, and nothing here makes them atomic.
            return _serviceClient.UpdateSharePointGroupUsers(group);
        }

        public StatusPDto UpdateSharePointGroupRoles(SharePointOnlineUpdateGroupRolesPDto group)
        {
            return _serviceClient.UpdateSharePointGroupRoles(group);
        }

        public SharePointOnlineRoleListPDto GetSharePointGroupRoles(SharePointOnlineGroupPDto group)
        {
            return _serviceClient.GetSharePointGroupRoles(group);
        }

        public SharePointOnlineUserListPDto GetSharePointGroupUsers(SharePointOnlineGroupPDto group)
        {
            return _serviceClient.GetSharePointGroupUsers(group);
        }

        public StatusPDto CreateSharePointUser(SharePointOnlineUserPDto user)
        {
            return _serviceClient.CreateSharePointUser(user);
        }

        public StatusPDto DeleteSharePointUser(SharePointOnlineUserPDto user)
        {
            return _serviceClient.DeleteSharePointUser(user);
        }

        public SharePointOnlineUserPDto GetSharePointUserDetails(SharePointOnlineUserPDto user)
        {
            // Takes and returns SharePointOnlineUserPDto, so the details come back in a new
            // object, not in the argument.
            return _serviceClient.GetSharePointUserDetails(user);
        }

        public SharePointOnlineUserListPDto GetSharePointSiteUsers(SharePointOnlineSitePDto site)
        {
            return _serviceClient.GetSharePointSiteUsers(site);
        }

        public SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(SkypeOnlineSettingsPDto settings)
        {
            // Skype tenant reads take SkypeOnlineSettingsPDto. Each update takes the same config
            // type its matching get returns, so a read value can be edited and sent back.
            return _serviceClient.GetSkypeTenantDetails(settings);
        }

        public StatusPDto UpdateTenantPrivacyConfiguration(SkypeOnlinePrivacyConfigPDto settings)
        {
            return _serviceClient.UpdateTenantPrivacyConfiguration(settings);
        }

        public StatusPDto UpdateTenantMeetingConfiguration(SkypeOnlineMeetingConfigPDto settings)
        {
            return _serviceClient.UpdateTenantMeetingConfiguration(settings);
        }

        public StatusPDto UpdateTenantPushNotificationServiceStatus(SkypeOnlinePushNotificationConfigPDto settings)
        {
            return _serviceClient.UpdateTenantPushNotificationServiceStatus(settings);
        }

        public SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(SkypeOnlineSettingsPDto settings)
        {
            return _serviceClient.GetTenantPrivacyConfiguration(settings);
        }

        public SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(SkypeOnlineSettingsPDto settings)
        {
            return _serviceClient.GetTenantMeetingConfiguration(settings);
        }

        public SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(SkypeOnlineSettingsPDto settings)
        {
            return _serviceClient.GetTenantPushNotificationServiceStatus(settings);
        }

        public StatusPDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            return _serviceClient.UpdateUserAudioVideoStatus(settings);
        }

        /// <summary>
        /// Takes and returns the same settings type, which UpdateUserAudioVideoStatus also accepts.
        /// </summary>
        public SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            return _serviceClient.GetUserAudioVideoStatus(settings);
        }

        public SkypeOnlineUserDetailsPDto GetSkypeUserDetails(SkypeOnlineUserPDto settings)
        {
            return _serviceClient.GetSkypeUserDetails(settings);
        }

        public StatusPDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            // Allowed and blocked federated domains are separate add and remove calls that share
            // one domain type. Both gets take the tenant settings type.
            return _serviceClient.AddAllowedFederatedDomain(domain);
        }

        public StatusPDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return _serviceClient.AddBlockedFederatedDomain(domain);
        }

        public SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            return _serviceClient.GetAllowedFederatedDomains(settings);
        }

        public SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            return _serviceClient.GetBlockedFederatedDomains(settings);
        }

        public StatusPDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return _serviceClient.RemoveBlockedFederatedDomain(domain);
        }

        public StatusPDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return _serviceClient.RemoveAllowedFederatedDomain(domain);
        }

        public StatusPDto UpdateFederationSettings(SkypeOnlineFederationSettingsPDto settings)
        {
            // Federation settings are updated with their own type, apart from the domain lists
            // above.
            return _serviceClient.UpdateFederationSettings(settings);
        }

        public StatusPDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            // Each policy assignment takes SkypeOnlineUserPolicyPDto and calls its own client
            // member. The kind of policy is fixed by which method is called, not by a field set
            // here.
            return _serviceClient.AssignVoicePolicyToUser(userPolicy);
        }

        public StatusPDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignDialPlanPolicyToUser(userPolicy);
        }

        public StatusPDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignConferencingPolicyToUser(userPolicy);
        }

        public StatusPDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignExternalAccessPolicyToUser(userPolicy);
        }

        public StatusPDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignArchivingPolicyToUser(userPolicy);
        }

        public StatusPDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignLocationPolicyToUser(userPolicy);
        }

        public StatusPDto AssignClientPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignClientPolicyToUser(userPolicy);
        }

        public StatusPDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.AssignMobilityPolicyToUser(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetConferencingPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            // Policy listing uses the same SkypeOnlineUserPolicyPDto as the assignments, so one
            // object can both query the choices and assign one.
            return _serviceClient.GetConferencingPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetExternalAccessPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetExternalAccessPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetMobilityPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetMobilityPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetClientPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetClientPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetVoicePolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetVoicePolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetDialPlanPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetDialPlanPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetBroadcastMeetingPolicies(userPolicy);
        }

        public SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return _serviceClient.GetOnlineDialOutPolicies(userPolicy);
        }

        public SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            // Returns the user's policies as one list object, rather than one call per policy
            // kind.
            return _serviceClient.GetSkypeOnlineUserPolicies(userPolicy);
        }

        public StatusPDto CreateExchangeMigrationEndpoint(ExchangeSettingsPDto cred, ExchangeMigrationEndpointPDto endpointPDto)
        {
            // Migration members take ExchangeSettingsPDto first. The endpoint and batch calls add
            // either a DTO or a plain string as the second argument.
            return _serviceClient.CreateExchangeMigrationEndpoint(cred, endpointPDto);
        }

        public StatusPDto CreateMigrationBatch(ExchangeSettingsPDto cred, NewMigrationBatchPDto batchPDto)
        {
            return _serviceClient.CreateMigrationBatch(cred, batchPDto);
        }

        public MigrationBatchListPDto GetMigrationBatches(ExchangeSettingsPDto cred, string endpointName)
        {
            // The string is forwarded unchanged: this code neither trims nor checks it, and passes
            // null or empty names on as they are.
            return _serviceClient.GetMigrationBatches(cred, endpointName);
        }

        public StatusPDto StartMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            // Start, complete and remove each name the batch by string only. Their order over a
            // batch's life is up to the caller, since this class keeps no batch state.
            return _serviceClient.StartMigrationBatch(cred, batchName);
        }

        public StatusPDto CompleteMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            return _serviceClient.CompleteMigrationBatch(cred, batchName);
        }

        public StatusPDto RemoveMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            return _serviceClient.RemoveMigrationBatch(cred, batchName);
        }

        public MigrationUserListPDto GetMigrationUsers(ExchangeSettingsPDto cred, string batchName)
        {
            // Returns the batch's users, whose identifiers can be passed to RemoveMigrationUser as
            // its string argument.
            return _serviceClient.GetMigrationUsers(cred, batchName);
        }

        public StatusPDto RemoveMigrationUser(ExchangeSettingsPDto cred, string migrationUser)
        {
            return _serviceClient.RemoveMigrationUser(cred, migrationUser);
        }

        public MigrationBatchInfoPDto GetMigrationBatchDetail(ExchangeSettingsPDto cred, string batchName)
        {
            // Returns one batch's details, by the same batch name string used in the start and
            // complete calls.
            return _serviceClient.GetMigrationBatchDetail(cred, batchName);
        }

        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            // The whole body is guarded, so Dispose never throws. Close on a client in the Faulted
            // state throws, and that exception, like any other here, is discarded by the empty
            // catch.
            try
            {
                // Null means ConnectTo never ran, so there is nothing to close. A client already
                // Closed is skipped, which makes a second Dispose after a successful first one do
                // nothing. Any other state, including Created and Faulted, reaches Close.
                if (_serviceClient != null && _serviceClient.State != CommunicationState.Closed)
                {
                    // Close shuts the client down gracefully and can block up to the binding's
                    // close timeout.
                    _serviceClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
