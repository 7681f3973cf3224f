/*
 * Declares the contract a provisioning endpoint offers callers: partner, customer and subscription
 * work, then mail domains, mailboxes, distribution lists, contacts, resource mailboxes, public
 * folders, SharePoint sites, Skype tenant settings and migration batches. Every member is
 * synchronous and trades DTOs from the two imported namespaces, so a caller fills a request DTO,
 * passes it in and reads a DTO back. Most write members report through StatusPDto, while reads
 * return list or property DTOs. The interface extends IDisposable, so whoever obtains an
 * implementation owns it and should dispose it. It declares no shared state and no call order of
 * its own.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using System;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// Interface to the endpoint
    /// </summary>
    public interface IOffice365Endpoint : IDisposable
    {
        #region General

        /// <summary>
        /// ConnectTo returns nothing, so it cannot report failure through a return value. It is
        /// also the only member taking a ServiceDetailDto rather than a PDto type. The signature
        /// alone does not make later members depend on it.
        /// </summary>
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// Takes the CSP settings directly and answers with a StatusPDto, so connectivity can be
        /// tested without going through ConnectTo.
        /// </summary>
        StatusPDto CheckConnectivity(Office365CspSettingsPDto settings);

        /// <summary>
        /// Returns every customer in one list DTO; the signature has no paging or filter arguments.
        /// </summary>
        Office365OrganizationListPDto GetAllCustomers(Office365CspSettingsPDto settings);
        
        /// <summary>
        /// Returns the same DTO type it accepts, so callers should read any resulting data from the
        /// returned instance; the signature does not say whether it is the argument itself.
        /// </summary>
        Office365OrganizationPDto AddOffice365Organization(Office365OrganizationPDto organization);

        /// <summary>
        /// Deletion uses its own Office365DeleteOrganizationPDto rather than the organization DTO
        /// used to add one.
        /// </summary>
        StatusPDto DeleteOffice365Organization(Office365DeleteOrganizationPDto organization);

        /// <summary>
        /// This member and the two subscription updates below all return the type they accept, the
        /// same round-trip shape as AddOffice365Organization.
        /// </summary>
        Office365OfferOrdersPDto AddOrganizationSubscription(Office365OfferOrdersPDto offers);

        Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(Office365SubscriptionUpdatePDto subscription);

        Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(Office365SubscriptionStatusPDto subscription);

        Office365UserAccountPDto AddUserAccount(Office365UserAccountPDto user);

        /// <summary>
        /// Returns its own input type, unlike DeleteOffice365Organization, which reports through
        /// StatusPDto.
        /// </summary>
        Office365DeleteUserPDto DeleteUserAccount(Office365DeleteUserPDto user);

        Office365UserLicencesPDto UpdateUserAccountLicenses(Office365UserLicencesPDto licenses);

        /// <summary>
        /// The argument is named category, but it is a full Office365GetOfferPDto rather than a
        /// plain string.
        /// </summary>
        Office365OffersPDto GetOffers(Office365GetOfferPDto category);

        /// <summary>
        /// A second password member, ChangeUserPassword, takes ExchangeMailboxPasswordPDto instead;
        /// which one applies depends on the DTO the caller holds.
        /// </summary>
        StatusPDto ChangeUserAccountPassword(Office365UserPasswordPDto user);

        #endregion

        #region Functions

        /// <summary>
        /// Takes and returns Office365OrganizationPDto, so the incoming object serves as the lookup
        /// key for the details that come back.
        /// </summary>
        Office365OrganizationPDto GetCustomerDetails(Office365OrganizationPDto settings);

        RelationshipRequestUrlPDto GetRelationshipRequestUrl(Office365CspSettingsPDto settings);

        /// <summary>
        /// Scoped by Office365TenantSettingsPDto rather than the CSP settings the neighbouring
        /// partner-level members take.
        /// </summary>
        Office365UserAccountListPDto GetUsers(Office365TenantSettingsPDto settings);

        Office365PartnerListPDto GetPartners(Office365CspSettingsPDto settings);

        /// <summary>
        /// Office365PartnerMpnProfile is both the request and the result type.
        /// </summary>
        Office365PartnerMpnProfile GetPartnerByMpnId(Office365PartnerMpnProfile partner);

        //*******************************
        // Tenant Mail Domain Management
        //*******************************

        StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo);

        /// <summary>
        /// All seven mail-domain members take the same ExchangeMailDomainPDto, so one populated
        /// object can be passed through add, confirm, existence check and delete.
        /// </summary>
        StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo);

        StatusPDto ConfirmMailDomain(ExchangeMailDomainPDto domainInfo);

        /// <summary>
        /// Existence comes back as a StatusPDto, not a bool, so the caller must read the answer
        /// from that status object.
        /// </summary>
        StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo);

        ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo);

        /// <summary>
        /// Unverified domains have their own member. GetMailDomains returns the same list type, so
        /// the declared types do not show whether its result includes them.
        /// </summary>
        ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo);

        /// <summary>
        /// Returns ExchangeMailDomainPDto, the same type as its input, so the DNS record details
        /// come back on a mail-domain object.
        /// </summary>
        ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto);

        //****************************
        // Tenant Mailbox Management
        //****************************

        ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// The general-settings getter returns the ExchGeneralPropertiesPDto this update accepts,
        /// so a caller can read, edit and pass it back alongside the mailbox identity.
        /// </summary>
        StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties);

        ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Same read-edit-write pairing as the general settings, using ExchAdvancePropertiesPDto,
        /// which lists, contacts and public folders also use.
        /// </summary>
        StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties);

        StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Enabling or disabling is a plain bool, while creation is a separate member with no flag.
        /// </summary>
        StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);

        /// <summary>
        /// Returns a list DTO even though the input names a single mailbox.
        /// </summary>
        ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo);

        EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// The address members take no separate address argument, so the address they act on has to
        /// reach them through ExchangeMailboxSettingsPDto or the implementation's own state.
        /// </summary>
        StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto);

        ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Send-on-behalf, accepted senders and rejected senders each form a get/add/remove triple.
        /// The add and remove members take an ExchangeRecipientListPDto, so one call can cover
        /// several recipients.
        /// </summary>
        StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers);

        ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Add accepts the ExchangePermissionUserListPDto the getter returns, but the remove member
        /// below declares ExchangeRecipientListPDto. A list read from the getter therefore does not
        /// match Remove's declared type.
        /// </summary>
        StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers);

        StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);

        /// <summary>
        /// For send-as, both add and remove take ExchangeRecipientListPDto, while
        /// GetUserSendAsPermission returns ExchangePermissionUserListPDto.
        /// </summary>
        StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);

        StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers);

        ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo);

        ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Takes only the ExchangeMailboxForwardingPDto that GetUserForwardingAddress returns, so
        /// that object must identify the mailbox as well as the forwarding target.
        /// </summary>
        StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo);

        ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo);

        LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo);

        /// <summary>
        /// Pairs with the getter above: both use LitigationHoldSettingsPDto, with the mailbox
        /// identity passed separately.
        /// </summary>
        StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings);

        /// <summary>
        /// A mailbox-level delete taking ExchangeMailboxSettingsPDto, separate from
        /// DeleteUserAccount, which takes Office365DeleteUserPDto.
        /// </summary>
        StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo);

        ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo);

        //***********************
        // Tenant Active Sync
        //***********************

        StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto);

        /// <summary>
        /// Returns ActiveSyncPolicyListPDto, while GetActiveSyncPolicies below returns
        /// MailboxActiveSyncSettingsListPDto for the same ExchangeSettingsPDto input.
        /// </summary>
        ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto settings);

        /// <summary>
        /// Returns a list type although the input names one mailbox; updates go through
        /// UpdateUserActiveSyncSettings with MailboxActiveSyncSettingsPDto.
        /// </summary>
        MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto);

        MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(ExchangeSettingsPDto settings);

        ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto);

        //**********************************
        // Tenant Distribution List (Group) Management
        //**********************************

        StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Lists are created and removed with the same ExchangeGroupSettingPDto, which GetAllLists
        /// also takes as its scope.
        /// </summary>
        StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo);

        ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo);

        StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// The bulk members take a MemberListPDto, the type GetListMembers returns, so fetched
        /// members can be passed straight back for bulk removal.
        /// </summary>
        StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto);

        StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto);

        /// <summary>
        /// The single-member add and remove take only the group DTO, so the member they act on must
        /// come through ExchangeGroupSettingPDto.
        /// </summary>
        StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo);

        MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Pairs with GetListSettings, exchanging ExchAdvancePropertiesPDto with the group identity
        /// passed separately.
        /// </summary>
        StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties);

        ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Though it sits among the list members, it takes a mailbox DTO, not a group DTO, and
        /// answers membership through StatusPDto.
        /// </summary>
        StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo);

        StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo);

        EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// As with mailboxes, the address to add, delete or make primary must come through the
        /// single DTO argument or the implementation's own state.
        /// </summary>
        StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo);

        StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo);

        StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo);

        ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo);

        /// <summary>
        /// Accepted senders, rejected senders and send-on-behalf users for lists follow the mailbox
        /// triples: add and remove take ExchangeRecipientListPDto.
        /// </summary>
        StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo);

        StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo);

        StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// As for mailboxes, add and remove take ExchangeRecipientListPDto while
        /// GetListSendAsPermission returns ExchangePermissionUserListPDto.
        /// </summary>
        StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers);

        StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers);

        ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo);

        //********************************
        // Tenant Mail Contact Management
        //********************************

        StatusPDto CreateContact(ExchangeContactSettingPDto contactInfo);

        StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Disabling is a separate member from DeleteContact, both taking only the contact DTO.
        /// </summary>
        StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo);

        StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties);

        ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Contacts reuse the mailbox property types: ExchGeneralPropertiesPDto here and
        /// ExchAdvancePropertiesPDto for the advanced pair.
        /// </summary>
        StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties);

        ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// The sender members take their list as szSenders. Their getters are named GetMailContact…
        /// rather than GetContact….
        /// </summary>
        StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);

        StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);

        ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo);

        StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);

        StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders);

        ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo);

        EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo);

        StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo);

        /// <summary>
        /// Address removal here is named RemoveContactEmailAddress; the list and public-folder
        /// equivalents use Delete.
        /// </summary>
        StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo);

        StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo);

        //*************************
        //Tenant Resource Mailboxes 
        //*************************

        StatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto);

        /// <summary>
        /// Takes OrganizationalUnitPDto, unlike the public-folder members further down, which take
        /// ExchangePFSettingPDto.
        /// </summary>
        StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto);

        /// <summary>
        /// Scoped by ExchangeOrganizationPDto rather than a mailbox DTO.
        /// </summary>
        ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto);

        /// <summary>
        /// Delegates are added and removed as ExchangeRecipientListPDto but read back as
        /// ResourceDelegateListPDto.
        /// </summary>
        StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers);

        ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);

        StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers);

        /// <summary>
        /// Book-in, request-in and out policies each have add, get and remove. Getters return
        /// PolicyUserListPDto; add and remove take ExchangeRecipientListPDto. This adder alone is
        /// named …Request rather than …Users.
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
        /// Pairs with the getter below through ResourceMailboxPropertiesPDto, with the mailbox
        /// identity passed separately.
        /// </summary>
        StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties);

        ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);

        //*****************************
        // Tenant Public Folder Management
        //*****************************

        StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Has the same signature as CreatePublicFolder, so the declared types do not distinguish
        /// the two.
        /// </summary>
        StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo);

        StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// The client-permission add, remove and update members take only ExchangePFSettingPDto, so
        /// the user and rights must travel inside it.
        /// </summary>
        StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo);

        StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo);

        StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo);

        ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo);

        StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo);

        StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Returns a single EmailAddressPDto, while GetPublicFolderEmailAddresses returns a list.
        /// </summary>
        EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo);

        ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Returns a folder list even though the input is one ExchangePFSettingPDto.
        /// </summary>
        ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo);

        StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);

        ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Mail settings and general folder settings are separate pairs, both exchanging
        /// ExchAdvancePropertiesPDto.
        /// </summary>
        StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);

        ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo);

        EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo);

        StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo);

        StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo);

        StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo);

        ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo); 

        /// <summary>
        /// Accepted and rejected senders follow the same add/get/remove pattern as mailboxes and
        /// lists.
        /// </summary>
        StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo);

        StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers);

        PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Reads return PfForwardingListPDto, but updates take the mailbox forwarding type,
        /// ExchangeMailboxForwardingPDto.
        /// </summary>
        StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo);

        //*************************************
        // Tenant Public Folder Mailbox Management
        //*************************************

        StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);

        /// <summary>
        /// Creation takes an extra bool for exclusion from serving the hierarchy; deletion needs
        /// only the folder DTO.
        /// </summary>
        StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo);

        ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo);

        StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties);

        ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo);

        /// <summary>
        /// Has the same signature as GetPublicFolderMailboxes, so the declared types do not
        /// distinguish the two.
        /// </summary>
        ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo);

        //***********************
        //Tenant Share Point Online
        //***********************

        SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(SharePointOnlineWebTemplatePDto settings);

        SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(SharePointOnlineSitePDto settings);

        /// <summary>
        /// Create, update and delete all take SharePointOnlineSitePDto, the same type used as the
        /// query for the site, role, user and group reads.
        /// </summary>
        StatusPDto CreateSharePointSite(SharePointOnlineSitePDto site);

        StatusPDto UpdateSharePointSite(SharePointOnlineSitePDto site);

        StatusPDto DeleteSharePointSite(SharePointOnlineSitePDto site);

        /// <summary>
        /// Returns SharePointOnlineSiteDetails, which lacks the PDto suffix of the other result
        /// types.
        /// </summary>
        SharePointOnlineSiteDetails GetSharePointSiteDetails(SharePointOnlineSitePDto site);

        SharePointOnlineSiteListPDto GetSharePointOnlineSites(SharePointOnlineSitePDto site);

        SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(SharePointOnlineSitePDto site);

        StatusPDto CreateSharePointGroup(SharePointOnlineGroupPDto group);
        
        StatusPDto DeleteSharePointGroup(SharePointOnlineGroupPDto group);

        /// <summary>
        /// Membership and role updates each take their own DTO instead of
        /// SharePointOnlineGroupPDto.
        /// </summary>
        StatusPDto UpdateSharePointGroupUsers(SharePointOnlineUpdateGroupUsersPDto group);

        StatusPDto UpdateSharePointGroupRoles(SharePointOnlineUpdateGroupRolesPDto group);
        
        SharePointOnlineRoleListPDto GetSharePointGroupRoles(SharePointOnlineGroupPDto group);

        StatusPDto CreateSharePointUser(SharePointOnlineUserPDto user);

        StatusPDto DeleteSharePointUser(SharePointOnlineUserPDto user);

        /// <summary>
        /// Takes and returns SharePointOnlineUserPDto, so the input works as the lookup key.
        /// </summary>
        SharePointOnlineUserPDto GetSharePointUserDetails(SharePointOnlineUserPDto user);

        SharePointOnlineUserListPDto GetSharePointSiteUsers(SharePointOnlineSitePDto site);

        SharePointOnlineGroupListPDto GetSharePointSiteGroups(SharePointOnlineSitePDto site);

        SharePointOnlineUserListPDto GetSharePointGroupUsers(SharePointOnlineGroupPDto group);

        //***********************
        //Tenant Skype Online
        //***********************

        //*************************
        // Tenant Management Info
        //*************************

        SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(SkypeOnlineSettingsPDto settings);

        //***************
        // Tenant Policies
        //***************

        StatusPDto UpdateTenantPrivacyConfiguration(SkypeOnlinePrivacyConfigPDto settings);

        /// <summary>
        /// The updates take the config DTOs that the matching getters return, so a config can be
        /// read, edited and sent back. The getters are scoped only by SkypeOnlineSettingsPDto.
        /// </summary>
        StatusPDto UpdateTenantMeetingConfiguration(SkypeOnlineMeetingConfigPDto settings);

        StatusPDto UpdateTenantPushNotificationServiceStatus(SkypeOnlinePushNotificationConfigPDto settings);

        SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(SkypeOnlineSettingsPDto settings);

        SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(SkypeOnlineSettingsPDto settings);

        SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(SkypeOnlineSettingsPDto settings);
        
        //***************
        // User Settings
        //***************

        StatusPDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings);

        /// <summary>
        /// Takes and returns SkypeOnlineUserAudioVideoSettingsPDto, mirroring
        /// UpdateUserAudioVideoStatus above.
        /// </summary>
        SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings);

        SkypeOnlineUserDetailsPDto GetSkypeUserDetails(SkypeOnlineUserPDto settings);
        
        // Skype Online Federation Management

        StatusPDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain);

        StatusPDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain);

        /// <summary>
        /// Allowed and blocked domains are separate lists with their own add and remove.
        /// UpdateFederationSettings uses a separate settings DTO.
        /// </summary>
        SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(SkypeOnlineSettingsPDto settings);

        SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(SkypeOnlineSettingsPDto settings);

        StatusPDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain);

        StatusPDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain);

        StatusPDto UpdateFederationSettings(SkypeOnlineFederationSettingsPDto settings);

        //******************************
        // Skype Online User Policy Management
        //******************************

        StatusPDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        /// <summary>
        /// Every assign member takes the same SkypeOnlineUserPolicyPDto, so the kind of policy is
        /// chosen by which member is called.
        /// </summary>
        StatusPDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignClientPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        StatusPDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy);

        /// <summary>
        /// Each policy getter returns SkypeOnlinePolicyListPDto from that same DTO.
        /// GetSkypeOnlineUserPolicies returns a per-user type instead.
        /// </summary>
        SkypeOnlinePolicyListPDto GetConferencingPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetExternalAccessPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetMobilityPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetClientPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetVoicePolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetDialPlanPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyPDto userPolicy);

        /// <summary>
        /// Unlike the rest of the interface, the migration members take credentials as an explicit
        /// ExchangeSettingsPDto on every call, and most identify batches by a plain string name.
        /// </summary>
        StatusPDto CreateExchangeMigrationEndpoint(ExchangeSettingsPDto cred, ExchangeMigrationEndpointPDto endpointInfo);

        StatusPDto CreateMigrationBatch(ExchangeSettingsPDto cred, NewMigrationBatchPDto endpointInfo);

        MigrationBatchListPDto GetMigrationBatches(ExchangeSettingsPDto cred, string endpointName);

        /// <summary>
        /// Starting, completing and removing a batch share one signature; only the member name
        /// tells them apart.
        /// </summary>
        StatusPDto StartMigrationBatch(ExchangeSettingsPDto cred, string batchName);

        StatusPDto CompleteMigrationBatch(ExchangeSettingsPDto cred, string batchName);

        StatusPDto RemoveMigrationBatch(ExchangeSettingsPDto cred, string batchName);

        MigrationUserListPDto GetMigrationUsers(ExchangeSettingsPDto cred, string batchName);

        /// <summary>
        /// The string names one migration user, where its neighbours take a batch name.
        /// </summary>
        StatusPDto RemoveMigrationUser(ExchangeSettingsPDto cred, string migrationUser);

        MigrationBatchInfoPDto GetMigrationBatchDetail(ExchangeSettingsPDto cred, string batchName);

        #endregion
    }
}
