/*
 * Declares the contract that provisioning code uses to manage an Exchange deployment through one
 * disposable endpoint object. Callers pass request DTOs that describe an organization, mail
 * domain, mailbox, distribution list, contact, public folder, resource mailbox, database or
 * policy. Most state-changing calls answer a StatusPDto, while queries answer typed list or
 * property DTOs. Many areas come as get/add/remove or get/update groups built on shared DTO types,
 * so a value read by one member can often be edited and handed back to its partner. Because the
 * interface extends IDisposable, whoever obtains an implementation owns its lifetime and should
 * dispose it when finished.
 */
using System;

using BRARENEX.Common.Provisioning.Dtos;


using BRARENEX.Common.Provisioning.Dtos.Exchange;


namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// Implementations must supply every member below plus Dispose; holding the instance in a using
    /// block makes Dispose run even when one of these calls throws.
    /// </summary>
    public interface IExchangeServerEndpoint
    : IDisposable
    {
        /// <summary>
        /// Returns void, so a connection attempt hands back no status object; its argument is the
        /// only parameter in the interface typed as a Dto rather than a PDto.
        /// </summary>
        void ConnectTo(ServiceDetailDto serviceDetail);
        /// <summary>
        /// Answers its outcome through StatusPDto, while the discovery queries that follow take the
        /// same ExchangeSettingsPDto and answer lists.
        /// </summary>
        StatusPDto CheckConnectivity(ExchangeSettingsPDto exchangeSettingsPDto);
        DomainControllerListPDto GetDomainControllers(ExchangeSettingsPDto exchangeSettingsPDto);
        /// <summary>
        /// The general server query and the three role-specific ones below share
        /// ExchangeServerListPDto as their result, so one consumer can handle any of them.
        /// </summary>
        ExchangeServerListPDto GetExchangeServers(ExchangeSettingsPDto exchangeSettingsPDto);
        ExchangeServerListPDto GetClientAccessServers(ExchangeSettingsPDto exchangeSettingsPDto);
        ExchangeServerListPDto GetMailboxServers(ExchangeSettingsPDto exchangeSettingsPDto);
        ExchangeServerListPDto GetPublicFolderServers(ExchangeSettingsPDto exchangeSettingsPDto);

        /// <summary>
        /// Create, delete and the existence check all take ExchangeOrganizationPDto; even the
        /// existence check reports through StatusPDto rather than a bool, so callers read the
        /// answer from that object.
        /// </summary>
        StatusPDto CreateVirtualOrganization(ExchangeOrganizationPDto orgInfo);
        StatusPDto DeleteVirtualOrganization(ExchangeOrganizationPDto orgInfo);
        StatusPDto CheckVirtualOrganizationExists(ExchangeOrganizationPDto orgInfo);
        /// <summary>
        /// Six members, through ImportOrganizationMailDomain, share ExchangeMailDomainPDto as their
        /// sole argument, so any domain detail they need must travel inside it.
        /// </summary>
        StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo);
        StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo);
        StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo);
        StatusPDto DeleteMailDomainRecipients(ExchangeMailDomainPDto domainInfo);
        StatusPDto UpdateMailDomainType(ExchangeMailDomainPDto domainInfo);

        StatusPDto ImportOrganizationMailDomain(ExchangeMailDomainPDto domainInfo);
        /// <summary>
        /// The update takes a single MailboxActiveSyncSettingsPDto, while GetUserActiveSyncSettings
        /// answers a list type, so a read result is not directly an update argument.
        /// </summary>
        StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto);
        /// <summary>
        /// Takes server-level ExchangeSettingsPDto rather than a mailbox DTO, so it answers
        /// policies for the whole connection scope.
        /// </summary>
        ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto exchangeSettingsPDto);
        MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto);


        /// <summary>
        /// Uses the same settings DTO as the server queries; the database management calls further
        /// down take ExchangeDatabasePDto instead.
        /// </summary>
        ExchangeDatabaseListPDto GetMailboxDatabases(ExchangeSettingsPDto exchangeSettingsPDto);

        /// <summary>
        /// Runs a remote PowerShell command on the Exchange server and answers the objects it wrote.
        /// </summary>
        ExchangeCommandResultPDto InvokeExchangeCommand(ExchangeCommandPDto command);


        /// <summary>
        /// Answers MailboxStatusPDto, a different type from the StatusPDto that DeleteUser answers,
        /// so callers cannot treat both results alike.
        /// </summary>
        MailboxStatusPDto CreateUser(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo);



        /// <summary>
        /// The getter's ExchGeneralPropertiesPDto is the update's second argument, which allows
        /// read, edit, write back with one object.
        /// </summary>
        ExchGeneralPropertiesPDto GetUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties);

        /// <summary>
        /// ExchAdvancePropertiesPDto is shared by the advanced settings of mailboxes, lists,
        /// contacts, public folders and public folder mailboxes.
        /// </summary>
        ExchAdvancePropertiesPDto GetUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties);

        /// <summary>
        /// UpdateArchiveMailbox switches state with a plain bool, while the quota update takes its
        /// own ExchangeArchiveMailboxPDto instead of mailbox settings.
        /// </summary>
        StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);
        ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateArchiveMailboxQuota(ExchangeArchiveMailboxPDto mailboxInfo);


        /// <summary>
        /// Answers ExchangeMailboxDetailsPDto rather than a status, whereas EnableMailbox answers
        /// StatusPDto.
        /// </summary>
        ExchangeMailboxDetailsPDto DisableMailbox(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto EnableMailbox(ExchangeMailboxSettingsPDto mailboxInfo);


        /// <summary>
        /// Add, delete and set-primary take only ExchangeMailboxSettingsPDto, so the address being
        /// changed must be carried inside that DTO.
        /// </summary>
        EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Takes its own ExchangeMailboxPasswordPDto, not the mailbox settings DTO used by the
        /// surrounding members.
        /// </summary>
        StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto);


        /// <summary>
        /// Add and Remove take the same ExchangeRecipientListPDto type the getter answers, so a
        /// read list can be trimmed and passed back for removal.
        /// </summary>
        ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// Accepted senders follow the same get/add/remove recipient-list pattern as
        /// send-on-behalf.
        /// </summary>
        ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// Rejected senders mirror the accepted-sender trio with identical parameter types.
        /// </summary>
        ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// Add takes ExchangePermissionUserListPDto, the getter's result type, but Remove takes
        /// ExchangeRecipientListPDto, so removal input cannot be the getter's output as is.
        /// </summary>
        ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers);
        StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);

        /// <summary>
        /// Send-as reverses the full-access pairing: Add and Remove both take
        /// ExchangeRecipientListPDto, while the getter answers ExchangePermissionUserListPDto.
        /// </summary>
        StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);
        ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo);


        /// <summary>
        /// The getter answers the exact type the update takes, and the update has no separate
        /// mailbox argument, so the mailbox identity travels inside ExchangeMailboxForwardingPDto.
        /// </summary>
        ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo);

        /// <summary>
        /// Statistics and list membership are read-only queries keyed by the same mailbox settings
        /// DTO.
        /// </summary>
        ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo);
        ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo);


        /// <summary>
        /// Keyed by organization rather than by mailbox, answering ExchangeSyncMailboxesListPDto.
        /// </summary>
        ExchangeSyncMailboxesListPDto GetMalboxesForSync(ExchangeOrganizationPDto orgDrtails);

        /// <summary>
        /// The setter takes the out-of-office type the getter answers, while the getter is keyed by
        /// mailbox settings.
        /// </summary>
        StatusPDto SetMailboxAutoReplyConfiguration(ExchangeMailboxOutOfOfficePDto mailboxInfo);
        ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(ExchangeMailboxSettingsPDto mailboxInfo);


        /// <summary>
        /// The only member taking ExchangeMailboxAdditionalSetingsPDto; it answers the common
        /// recipient list type.
        /// </summary>
        ExchangeRecipientListPDto GetUserListWithAs(ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto);

        /// <summary>
        /// Creation, removal and enumeration of lists all take ExchangeGroupSettingPDto, including
        /// GetAllLists.
        /// </summary>
        StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo);
        StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo);
        ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// The single-member add carries the member inside the group DTO, while the bulk forms take
        /// a MemberListPDto, the same type GetListMembers answers.
        /// </summary>
        StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo);


        StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto);
        StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto);

        /// <summary>
        /// Sits among the list members but is keyed by mailbox settings; getter result and update
        /// argument share LitigationHoldSettingsPDto.
        /// </summary>
        LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo);
        StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings);

        /// <summary>
        /// Single-member removal, like the single add, takes only the group DTO.
        /// </summary>
        StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo);
        MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo);


        /// <summary>
        /// List settings reuse ExchAdvancePropertiesPDto, so getter output feeds the update
        /// directly.
        /// </summary>
        StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties);
        ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Reports membership through StatusPDto rather than a bool, keyed by mailbox settings.
        /// </summary>
        StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// UpdateListAdministrator takes only the group DTO, while Add and Remove take recipient
        /// lists and the getter answers MemberListPDto, a different type.
        /// </summary>
        StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo);
        StatusPDto AddListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);
        MemberListPDto GetListAdministrators(ExchangeGroupSettingPDto groupInfo);
        StatusPDto RemoveListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// List address calls mirror the mailbox ones, with the address carried inside
        /// ExchangeGroupSettingPDto.
        /// </summary>
        EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo);
        StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo);
        StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo);
        StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Accepted and rejected senders for lists use the same recipient-list round trip as for
        /// mailboxes.
        /// </summary>
        ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo);
        StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo);
        StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);


        /// <summary>
        /// Send-on-behalf for lists: getter and add/remove share ExchangeRecipientListPDto.
        /// </summary>
        ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo);
        StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// List send-as mirrors mailbox send-as: recipient lists in, ExchangePermissionUserListPDto
        /// out.
        /// </summary>
        StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers);
        StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers);
        ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Answers ExchGeneralPropertiesPDto, the type GetContactGeneralSettings answers and
        /// UpdateContactGeneralSettings accepts, rather than a status.
        /// </summary>
        ExchGeneralPropertiesPDto CreateContact(ExchangeContactSettingPDto contactInfo);
        StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Disable and enable take the contact DTO alone and answer StatusPDto.
        /// </summary>
        StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo);
        StatusPDto EnableContact(ExchangeContactSettingPDto contactInfo);
        StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties);
        ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo);
        StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties);
        ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo);
        /// <summary>
        /// Contact sender lists follow the add/remove/get recipient-list pattern; their getters
        /// carry a GetMailContact prefix.
        /// </summary>
        StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);
        StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);
        ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo);
        StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);
        StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);
        ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo);
        /// <summary>
        /// Keyed by a contact DTO yet answers a list of contacts.
        /// </summary>
        ExchangeContactsListPDto GetContacts(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Contact address calls mirror the mailbox and list ones, with the address carried inside
        /// ExchangeContactSettingPDto.
        /// </summary>
        EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo);
        StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo);
        StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo);
        StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Setup answers MailboxStatusPDto; the getter takes and answers JournalRulePDto, so one
        /// type serves as both query key and result.
        /// </summary>
        MailboxStatusPDto SetupOrganizationJournalRule(JournalRulePDto journalRulePDto);
        StatusPDto RemoveOrganizationJournalRule(JournalRulePDto journalRulePDto);
        StatusPDto UpdateOrganizationJournalRule(JournalRulePDto journalRulePDto);
        JournalRulePDto GetOrganizationJournalRule(JournalRulePDto journalRulePDto);


        /// <summary>
        /// Add, update and enable/disable take ExchangeMailDisclaimerPDto, whereas remove and get
        /// need only OrganizationPDto, and the getter answers a list.
        /// </summary>
        StatusPDto AddOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        StatusPDto RemoveOrganizationDisclaimer(OrganizationPDto orgPdto);
        StatusPDto UpdateOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        ExchangeMailDisclaimerListPDto GetOrganizationDisclaimer(OrganizationPDto orgPdto);
        StatusPDto EnableDisableOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto);



        /// <summary>
        /// Blocked-domain rules follow the journal-rule shape, with one DTO type for every member
        /// including the getter's key and result.
        /// </summary>
        StatusPDto AddOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto);
        StatusPDto RemoveOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto);
        StatusPDto UpdateOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto);
        BlockedDomainsRulePDto GetOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto);
        StatusPDto EnableDisableOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto);

        /// <summary>
        /// Both creation members share one signature, so nothing in the contract itself
        /// distinguishes them.
        /// </summary>
        StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo);
        StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo);

        StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Add, remove and update permission calls carry the user and rights inside
        /// ExchangePFSettingPDto; the getter answers ExchangePFUsersListPDto.
        /// </summary>
        StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo);
        StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo);
        StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo);
        ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Mail-enable and mail-disable take the folder DTO alone and answer StatusPDto.
        /// </summary>
        StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo);
        StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Answers a single EmailAddressPDto, unlike GetPublicFolderEmailAddresses, which answers a
        /// list.
        /// </summary>
        EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo);
        ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo);
        /// <summary>
        /// Keyed by one folder DTO but answers a list of folders.
        /// </summary>
        ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo);
        //Update Exchange Public Folder General Settings
        StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);
        /// <summary>
        /// Pairs with UpdatePublicFolderSettings through ExchAdvancePropertiesPDto.
        /// </summary>
        ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Mail settings form a second get/update pair on the same property type, so callers must
        /// pick the pair matching the intended settings.
        /// </summary>
        StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);
        ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo);


        /// <summary>
        /// Public folder address calls mirror the mailbox ones, with the address carried inside
        /// ExchangePFSettingPDto.
        /// </summary>
        EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo);
        StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo);
        StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo);
        StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Accepted and rejected senders for public folders use the common recipient-list round
        /// trip.
        /// </summary>
        ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo);
        StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo);
        StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);
        StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// The getter answers PfForwardingListPDto but the update takes
        /// ExchangeMailboxForwardingPDto, so getter output is not directly an update argument.
        /// </summary>
        PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo);
        StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo);

        /// <summary>
        /// Creation takes a bool alongside the folder DTO; the two mailbox getters share one
        /// signature.
        /// </summary>
        StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);
        StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo);
        ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo);
        StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);
        ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo);
        ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo);
        /// <summary>
        /// Answers MailboxStatusPDto, like CreateUser.
        /// </summary>
        MailboxStatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto);
        /// <summary>
        /// The only member keyed by OrganizationalUnitPDto.
        /// </summary>
        StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto);

        /// <summary>
        /// Delegate add/remove take recipient lists, while the getter answers
        /// ResourceDelegateListPDto.
        /// </summary>
        ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto);
        StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers);
        ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers);


        /// <summary>
        /// Book-in, request-in and out policies each form an add/get/remove trio: recipient lists
        /// in, PolicyUserListPDto out.
        /// </summary>
        StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);
        PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto);
        StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);
        StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);

        PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto);
        StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);

        StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);

        PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto);
        StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers);
        /// <summary>
        /// Getter result and update argument share ResourceMailboxPropertiesPDto.
        /// </summary>
        StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties);
        ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        /// <summary>
        /// Create, delete, mount and dismount all take ExchangeDatabasePDto and answer StatusPDto.
        /// </summary>
        StatusPDto CreateExchangeDatabaseEx(ExchangeDatabasePDto mbxDatbasePDto);
        StatusPDto DeleteExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto);
        StatusPDto MountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto);
        StatusPDto DismountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto);
        /// <summary>
        /// Takes and answers the same organization list type.
        /// </summary>
        ExchangeOrganizationListPDto SyncOrgMailboxDatabase(ExchangeOrganizationListPDto orgLis);
        /// <summary>
        /// Report generation takes its own input DTO and answers a report list.
        /// </summary>
        ExchangeGenericReportListPDto CreateGenericReport(ExchangeGenericReportInputPDto exgGenericReportPDto);

        /// <summary>
        /// Keyed by organization, answering mailboxes with protocol details.
        /// </summary>
        ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(ExchangeOrganizationPDto orgDetails);

        // ActiveSyncPolicyPDto
        ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto);

        /// <summary>
        /// Update and create take both the policy selector and the properties, which are the
        /// getter's result type.
        /// </summary>
        StatusPDto UpdateActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties);

        StatusPDto CreateActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties);

        StatusPDto DeleteActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto);

        /// <summary>
        /// Delete and make-default need only the selector DTO.
        /// </summary>
        StatusPDto MakeActiveSyncPolicyAsDefault(ActiveSyncPolicySettingPDto activeSyncPolicySto);

        /// <summary>
        /// The getter is keyed by the same OutlookAnywhrPDto type the update takes, and answers a
        /// list.
        /// </summary>
        StatusPDto UpdateOutlookAnywhere(OutlookAnywhrPDto outLookPDto);

        OutlookAnywhrListPDto GetOutlookAnywhereServers(OutlookAnywhrPDto outlookAnywhrPDto);

        /// <summary>
        /// Keyed by mailbox settings, while SetPFPermissionForDomainUsers below is keyed by the
        /// folder DTO.
        /// </summary>
        StatusPDto SetPublicFolderPermissionsForUser(ExchangeMailboxSettingsPDto mbxSettingsPDto);

        StatusPDto SetPFPermissionForDomainUsers(ExchangePFSettingPDto pfInfo);
        /// <summary>
        /// Journal distribution-group membership is keyed by JournalRulePDto, blocked-domain group
        /// membership by organization.
        /// </summary>
        StatusPDto AddUsersToJournalDistributionGroup(JournalRulePDto journalRulePDto);
        StatusPDto AddUsersInBlockedDomainsRuleDG(ExchangeOrganizationPDto orgPdto);
        /// <summary>
        /// Answers ExchangeBulkUserListPDto, the type CreateUsersInBulk takes first, so a
        /// feasibility result can be passed straight into creation.
        /// </summary>
        ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(ExchangeSettingsPDto exchangeSettingsPDto, ExchangeRecipientListPDto exchageListPDto);

        /// <summary>
        /// Besides the user list, takes one mailbox settings DTO, one general properties DTO and
        /// szOrgOU, the only string parameter in the interface.
        /// </summary>
        ExchangeBulkUserListPDto CreateUsersInBulk(ExchangeBulkUserListPDto bulkUsers, ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oGProperties, string szOrgOU);

        /// <summary>
        /// Takes and answers the same bulk update list type.
        /// </summary>
        ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(ExchangeBulkUpdateUserListPDto mailboxInfo);
    }
}
