using System;
using System.ServiceModel;

using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Provisioning.Endpoints.Office365Service;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Every operation of this endpoint does nothing and returns null, so callers must treat a null
    /// result from any member as "no result" and must not read fields from it without a check.
    /// </summary>
    public class WinOffice365Endpoint : IOffice365Endpoint , System.IDisposable
    {
        private Office365ServiceClient _serviceClient;

        /// <summary>
        /// No connection is made and no state is kept, so calling this before or after other
        /// members changes nothing they return.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// A null status here carries neither success nor failure; a caller that only checks for a
        /// failed status would read a null as a passed connectivity check unless it tests for null
        /// first.
        /// </summary>
        public StatusPDto CheckConnectivity(Office365CspSettingsPDto settings)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list, so code that iterates the customers must guard
        /// against null.
        /// </summary>
        public Office365OrganizationListPDto GetAllCustomers(Office365CspSettingsPDto settings)
        {
            return null;
        }

        /// <summary>
        /// Returns null instead of the created organisation, so no identifier comes back to store
        /// or pass to later calls.
        /// </summary>
        public Office365OrganizationPDto AddOffice365Organization(Office365OrganizationPDto organization)
        {
            return null;
        }

        public StatusPDto DeleteOffice365Organization(Office365DeleteOrganizationPDto organization)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than echoing the orders, so nothing confirms which offers were
        /// placed.
        /// </summary>
        public Office365OfferOrdersPDto AddOrganizationSubscription(Office365OfferOrdersPDto offers)
        {
            return null;
        }

        public Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(Office365SubscriptionUpdatePDto subscription)
        {
            return null;
        }

        public Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(Office365SubscriptionStatusPDto subscription)
        {
            return null;
        }

        /// <summary>
        /// Returns null instead of the created account, so later licence or password calls cannot
        /// take any value from this result.
        /// </summary>
        public Office365UserAccountPDto AddUserAccount(Office365UserAccountPDto user)
        {
            return null;
        }

        public Office365DeleteUserPDto DeleteUserAccount(Office365DeleteUserPDto user)
        {
            return null;
        }

        /// <summary>
        /// The licences passed in are not applied, and null comes back in place of the updated set.
        /// </summary>
        public Office365UserLicencesPDto UpdateUserAccountLicenses(Office365UserLicencesPDto licenses)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty offer list for any category, including a null one.
        /// </summary>
        public Office365OffersPDto GetOffers(Office365GetOfferPDto category)
        {
            return null;
        }

        public StatusPDto ChangeUserAccountPassword(Office365UserPasswordPDto user)
        {
            return null;
        }

        public Office365OrganizationPDto GetCustomerDetails(Office365OrganizationPDto settings)
        {
            return null;
        }

        /// <summary>
        /// No relationship request link is produced; the result is always null.
        /// </summary>
        public RelationshipRequestUrlPDto GetRelationshipRequestUrl(Office365CspSettingsPDto settings)
        {
            return null;
        }

        public Office365UserAccountListPDto GetUsers(Office365TenantSettingsPDto settings)
        {
            return null;
        }

        public Office365PartnerListPDto GetPartners(Office365CspSettingsPDto settings)
        {
            return null;
        }

        public Office365PartnerMpnProfile GetPartnerByMpnId(Office365PartnerMpnProfile partner)
        {
            return null;
        }

        /// <summary>
        /// Mail domain calls return a null status whatever domain is passed, including null or an
        /// existing one.
        /// </summary>
        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        public StatusPDto ConfirmMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        /// <summary>
        /// A null status gives no answer on whether the domain exists, so it must not be read as
        /// either "exists" or "missing".
        /// </summary>
        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when asked for domains.
        /// </summary>
        public ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        public ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo)
        {
            return null;
        }

        public ExchangeMailDomainPDto GetUnverifiedMailDomainDnsRecord(ExchangeMailDomainPDto mailDomainPDto)
        {
            return null;
        }

        /// <summary>
        /// Mailbox setting reads return null, so a read, change and write sequence must stop when
        /// the read gives null.
        /// </summary>
        public ExchGeneralPropertiesPDto GetMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        /// <summary>
        /// The properties passed in are not applied; the null status reports neither success nor
        /// failure.
        /// </summary>
        public StatusPDto UpdateMailboxGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        /// <summary>
        /// The isEnabled flag has no effect; both true and false give a null status.
        /// </summary>
        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            return null;
        }

        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        /// <summary>
        /// Recipient list changes for mailboxes ignore the list passed in, whether it is empty,
        /// null or holds duplicates.
        /// </summary>
        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        /// <summary>
        /// Full access is added from a permission user list but removed from a recipient list;
        /// neither call uses its argument.
        /// </summary>
        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return null;
        }

        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return null;
        }

        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return null;
        }

        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return null;
        }

        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return null;
        }

        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto)
        {
            return null;
        }

        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto settings)
        {
            return null;
        }

        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return null;
        }

        public MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(ExchangeSettingsPDto settings)
        {
            return null;
        }

        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return null;
        }

        /// <summary>
        /// List calls return a null status or null list; membership checks give no yes or no
        /// answer.
        /// </summary>
        public StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        /// <summary>
        /// The bulk member calls ignore every entry of the member list, so an empty or null list is
        /// handled the same as a full one.
        /// </summary>
        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            return null;
        }

        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            return null;
        }

        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        /// <summary>
        /// A null status here gives no answer on membership, so it must not be read as "member" or
        /// "not member".
        /// </summary>
        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return null;
        }

        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return null;
        }

        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return null;
        }

        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo)
        {
            return null;
        }

        /// <summary>
        /// Contact calls return null for every input, including a contact that does not exist.
        /// </summary>
        public StatusPDto CreateContact(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return null;
        }

        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return null;
        }

        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return null;
        }

        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return null;
        }

        /// <summary>
        /// Resource mailbox calls, including delegate and booking policy changes, ignore their
        /// recipients and return null.
        /// </summary>
        public StatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return null;
        }

        /// <summary>
        /// A null status gives no answer on whether the public folder exists.
        /// </summary>
        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto)
        {
            return null;
        }

        public ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto)
        {
            return null;
        }

        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return null;
        }

        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return null;
        }

        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return null;
        }

        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return null;
        }

        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties)
        {
            return null;
        }

        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return null;
        }

        /// <summary>
        /// Both public folder create calls behave the same here: nothing is created and null comes
        /// back.
        /// </summary>
        public StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return null;
        }

        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return null;
        }

        /// <summary>
        /// The hierarchy flag has no effect; true and false both return null.
        /// </summary>
        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy)
        {
            return null;
        }

        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo)
        {
            return null;
        }

        /// <summary>
        /// Site, group and user calls for collaboration sites return null, and no site, group or
        /// user is made or removed.
        /// </summary>
        public SharePointOnlineWebTemplateListPDto GetSharePointWebTemplates(SharePointOnlineWebTemplatePDto settings)
        {
            return null;
        }

        public SharePointOnlineTenantDetailsPDto GetSharePointTenantDetails(SharePointOnlineSitePDto settings)
        {
            return null;
        }

        public StatusPDto CreateSharePointSite(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public StatusPDto UpdateSharePointSite(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public StatusPDto DeleteSharePointSite(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public SharePointOnlineSiteDetails GetSharePointSiteDetails(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public SharePointOnlineSiteListPDto GetSharePointOnlineSites(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public SharePointOnlineRoleListPDto GetSharePointOnlineSiteRoles(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public SharePointOnlineGroupListPDto GetSharePointSiteGroups(SharePointOnlineSitePDto site)
        {
            return null;
        }

        public StatusPDto CreateSharePointGroup(SharePointOnlineGroupPDto group)
        {
            return null;
        }

        public StatusPDto DeleteSharePointGroup(SharePointOnlineGroupPDto group)
        {
            return null;
        }

        public StatusPDto UpdateSharePointGroupUsers(SharePointOnlineUpdateGroupUsersPDto group)
        {
            return null;
        }

        public StatusPDto UpdateSharePointGroupRoles(SharePointOnlineUpdateGroupRolesPDto group)
        {
            return null;
        }

        public SharePointOnlineRoleListPDto GetSharePointGroupRoles(SharePointOnlineGroupPDto group)
        {
            return null;
        }

        public SharePointOnlineUserListPDto GetSharePointGroupUsers(SharePointOnlineGroupPDto group)
        {
            return null;
        }

        public StatusPDto CreateSharePointUser(SharePointOnlineUserPDto user)
        {
            return null;
        }

        public StatusPDto DeleteSharePointUser(SharePointOnlineUserPDto user)
        {
            return null;
        }

        public SharePointOnlineUserPDto GetSharePointUserDetails(SharePointOnlineUserPDto user)
        {
            return null;
        }

        public SharePointOnlineUserListPDto GetSharePointSiteUsers(SharePointOnlineSitePDto site)
        {
            return null;
        }

        /// <summary>
        /// Tenant and user messaging settings are neither read nor written; reads return null, not
        /// default settings.
        /// </summary>
        public SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public StatusPDto UpdateTenantPrivacyConfiguration(SkypeOnlinePrivacyConfigPDto settings)
        {
            return null;
        }

        public StatusPDto UpdateTenantMeetingConfiguration(SkypeOnlineMeetingConfigPDto settings)
        {
            return null;
        }

        public StatusPDto UpdateTenantPushNotificationServiceStatus(SkypeOnlinePushNotificationConfigPDto settings)
        {
            return null;
        }

        public SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public StatusPDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            return null;
        }

        public SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            return null;
        }

        public SkypeOnlineUserDetailsPDto GetSkypeUserDetails(SkypeOnlineUserPDto settings)
        {
            return null;
        }

        /// <summary>
        /// Allowed and blocked federated domain changes do nothing, so adding a domain to one list
        /// never removes it from the other.
        /// </summary>
        public StatusPDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return null;
        }

        public StatusPDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return null;
        }

        public SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            return null;
        }

        public StatusPDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return null;
        }

        public StatusPDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            return null;
        }

        public StatusPDto UpdateFederationSettings(SkypeOnlineFederationSettingsPDto settings)
        {
            return null;
        }

        /// <summary>
        /// Policy assignments ignore the user and policy passed in and return a null status.
        /// </summary>
        public StatusPDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignClientPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public StatusPDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        /// <summary>
        /// Policy lookups return null rather than an empty policy list.
        /// </summary>
        public SkypeOnlinePolicyListPDto GetConferencingPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetExternalAccessPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetMobilityPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetClientPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetVoicePolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetDialPlanPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        public SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            return null;
        }

        /// <summary>
        /// Migration calls ignore the credentials and names passed in, so a batch created here can
        /// never be found, started, completed or removed later.
        /// </summary>
        public StatusPDto CreateExchangeMigrationEndpoint(ExchangeSettingsPDto cred, ExchangeMigrationEndpointPDto endpointPDto)
        {
            return null;
        }

        public StatusPDto CreateMigrationBatch(ExchangeSettingsPDto cred, NewMigrationBatchPDto batchPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any endpoint name, including a null or empty one.
        /// </summary>
        public MigrationBatchListPDto GetMigrationBatches(ExchangeSettingsPDto cred, string endpointName)
        {
            return null;
        }

        public StatusPDto StartMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            return null;
        }

        public StatusPDto CompleteMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            return null;
        }

        public StatusPDto RemoveMigrationBatch(ExchangeSettingsPDto cred, string batchName)
        {
            return null;
        }

        public MigrationUserListPDto GetMigrationUsers(ExchangeSettingsPDto cred, string batchName)
        {
            return null;
        }

        public StatusPDto RemoveMigrationUser(ExchangeSettingsPDto cred, string migrationUser)
        {
            return null;
        }

        public MigrationBatchInfoPDto GetMigrationBatchDetail(ExchangeSettingsPDto cred, string batchName)
        {
            return null;
        }

        /// <summary>
        /// Nothing is held open, so this frees nothing and can be called more than once.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
