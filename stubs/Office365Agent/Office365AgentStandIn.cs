// Stand-in for the Office 365 provisioning agent (the agent behind IOffice365Service that WinOffice365Endpoint calls
// over WCF, which reaches the partner service and the customers' tenants). It keeps the tenants (customers) it adds,
// each with its subscriptions (offer, number of licences, active or suspended) and its users (password, licences
// held, no more of a subscription than its quantity, audio and video disabled or not, the Skype Online policies
// granted, the SharePoint Online sites' users with their groups), its Exchange Online mail contacts (name, display name, address) and its Skype Online settings (privacy, meeting, push notifications, federation with its allowed and
// granted, the SharePoint Online sites (see Office365AgentStandIn.SharePoint.cs) and their users with their groups) and its Skype Online settings (privacy, meeting, push notifications, federation with its allowed and
// granted, the SharePoint Online sites' users with their groups), its Exchange Online mail contacts (name, display name, addresses with the primary one, general and advanced settings) and its Skype Online settings (privacy, meeting, push notifications, federation with its allowed and
// blocked domains), in memory and answers from them; the
// partner's catalogue of offers is the host's setting Office365Offers. No Microsoft service is reached. Operations no
// job calls are refused.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Office365Service;

namespace BRARENEX.Stubs.Office365Agent
{
    // a refusal (FaultException) reaches the caller with its reason: Mono's dispatcher sends the reason only with the details included
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public partial class Office365AgentStandIn : IOffice365Service
    {
        #region Class Variables

        /// <summary>
        /// A subscription of a tenant.
        /// </summary>
        public class Subscription
        {
            public string Offer { get; set; }
            public int Quantity { get; set; }
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// A user of a tenant with the subscriptions whose licences it holds.
        /// </summary>
        public class User
        {
            public string DisplayName { get; set; }
            public string Password { get; set; }
            public HashSet<string> Licences { get; } = new HashSet<string>();
            public bool AudioVideoDisabled { get; set; }
            /// <summary>
            /// The Skype Online policy granted of each kind (Voice, DialPlan, Conferencing, …); none: the global one.
            /// </summary>
            public Dictionary<string, string> Policies { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A customer's tenant, the partner account that added it, its subscriptions by their ids and its users by
        /// their user principal names.
        /// </summary>
        public class Tenant
        {
            public string Partner { get; set; }
            public Office365OrganizationPDto Customer { get; set; }
            public Dictionary<string, Subscription> Subscriptions { get; } = new Dictionary<string, Subscription>();
            public Dictionary<string, User> Users { get; } = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, Site> Sites { get; } = new Dictionary<string, Site>(StringComparer.OrdinalIgnoreCase);
            public SkypeOnlinePrivacyConfigPDto Privacy { get; set; }
            public SkypeOnlineMeetingConfigPDto Meeting { get; set; }
            public SkypeOnlinePushNotificationConfigPDto Push { get; set; }
            public SkypeOnlineFederationSettingsPDto Federation { get; set; }
            public HashSet<string> Allowed { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public HashSet<string> Blocked { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, Dictionary<string, string>> SiteUsers { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, ExchangeContactSettingPDto> Contacts { get; } = new Dictionary<string, ExchangeContactSettingPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, ExchGeneralPropertiesPDto> ContactGeneral { get; } = new Dictionary<string, ExchGeneralPropertiesPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, ExchAdvancePropertiesPDto> ContactAdvanced { get; } = new Dictionary<string, ExchAdvancePropertiesPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, EmailAddressListPDto> ContactAddresses { get; } = new Dictionary<string, EmailAddressListPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, List<string>> ContactSenders { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        }

        private readonly Dictionary<string, Tenant> _tenants = new Dictionary<string, Tenant>();

        /// <summary>
        /// The tenants kept, by their customer ids.
        /// </summary>
        public IReadOnlyDictionary<string, Tenant> Tenants => _tenants;

        #endregion

        #region Helpers

        private static StatusPDto Status(bool ok, string failure)
        {
            return new StatusPDto { IsSucceed = ok, StatusMessage = ok ? "Success" : failure };
        }

        private Tenant TenantOf(string domain)
        {
            return _tenants.Values.FirstOrDefault(t => string.Equals(t.Customer.DefaultDomain, domain, StringComparison.OrdinalIgnoreCase))
                   ?? throw new FaultException("There is no tenant " + domain + ".");
        }

        private Subscription SubscriptionOf(string domain, string subscriptionId)
        {
            return subscriptionId != null && TenantOf(domain).Subscriptions.TryGetValue(subscriptionId, out var subscription)
                ? subscription : throw new FaultException("The tenant " + domain + " has no subscription " + subscriptionId + ".");
        }

        private Tenant CustomerOf(string customerId)
        {
            return customerId != null && _tenants.TryGetValue(customerId, out var tenant) ? tenant : throw new FaultException("There is no tenant " + customerId + ".");
        }

        private static User UserOf(Tenant tenant, string userPrincipalName)
        {
            return tenant.Users.TryGetValue(userPrincipalName ?? string.Empty, out var user) ? user : throw new FaultException("There is no user " + userPrincipalName + ".");
        }

        /// <summary>
        /// Gives the user a licence of each subscription named; refused when a subscription has none left (its
        /// quantity is held by as many users) or is suspended.
        /// </summary>
        private static void Assign(Tenant tenant, User user, IEnumerable<string> subscriptionIds)
        {
            foreach (var id in (subscriptionIds ?? Enumerable.Empty<string>()).Where(i => !user.Licences.Contains(i)))
            {
                if (!tenant.Subscriptions.TryGetValue(id, out var subscription) || !subscription.IsActive)
                    throw new FaultException("There is no active subscription " + id + ".");
                if (tenant.Users.Values.Count(u => u.Licences.Contains(id)) >= subscription.Quantity)
                    throw new FaultException("The subscription " + subscription.Offer + " has no licence left.");
                user.Licences.Add(id);
            }
        }

        /// <summary>
        /// The user of the tenant, or null when the tenant has none of that name.
        /// </summary>
        private User SkypeUserOf(string customerId, string userPrincipalName)
        {
            return CustomerOf(customerId).Users.TryGetValue(userPrincipalName ?? string.Empty, out var user) ? user : null;
        }

        /// <summary>
        /// Grants the user the policy of the kind named; no name puts the user back on the global policy.
        /// </summary>
        private StatusPDto Grant(SkypeOnlineUserPolicyPDto userPolicy, string kind)
        {
            lock (_tenants)
            {
                var user = SkypeUserOf(userPolicy.CustomerId, userPolicy.UserPrincipalName);
                if (user == null)
                    return Status(false, "There is no user " + userPolicy.UserPrincipalName + ".");
                if (string.IsNullOrWhiteSpace(userPolicy.PolicyName))
                    user.Policies.Remove(kind);
                else
                    user.Policies[kind] = userPolicy.PolicyName;
                return Status(true, null);
            }
        }

        private static StatusPDto Federate(HashSet<string> domains, string domain, bool add)
        {
            if (string.IsNullOrWhiteSpace(domain))
                return Status(false, "The domain is required.");
            return Status(add ? domains.Add(domain) : domains.Remove(domain), add ? "The domain is listed already." : "The domain is not listed.");
        }

        #endregion

        #region IOffice365Service

        public SkypeOnlinePolicyListPDto GetBroadcastMeetingPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetBroadcastMeetingPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetBroadcastMeetingPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetBroadcastMeetingPolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetOnlineDialOutPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetOnlineDialOutPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetOnlineDialOutPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetOnlineDialOutPolicies(userPolicy));
        public SkypeOnlineUserPoliciesListPDto GetSkypeOnlineUserPolicies(SkypeOnlineUserPolicyPDto userPolicy)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(userPolicy.CustomerId);
                SkypeOnlinePolicyListPDto Granted(string kind) => new SkypeOnlinePolicyListPDto
                {
                    Policies = tenant.Users.Values.Select(u => u.Policies.TryGetValue(kind, out var name) ? name : null).Where(n => n != null)
                        .Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(n => n).Select(n => new SkypeOnlinePolicyPDto { Name = n, DisplayName = n }).ToList()
                };
                return new SkypeOnlineUserPoliciesListPDto
                {
                    VoicePolicies = Granted("Voice"), DialPlanPolicies = Granted("DialPlan"), ConferencingPolicies = Granted("Conferencing"),
                    ExternalAccessPolicies = Granted("ExternalAccess"), ArchivingPolicies = Granted("Archiving"), LocationPolicies = Granted("Location"),
                    ClientPolicies = Granted("Client"), MobilityPolicies = Granted("Mobility")
                };
            }
        }
        public Task<SkypeOnlineUserPoliciesListPDto> GetSkypeOnlineUserPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetSkypeOnlineUserPolicies(userPolicy));
        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListsSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListsSendOnBehalfUsers(groupInfo));
        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddListSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddListSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListSendOnBehalfUsers(groupInfo, toUsers));
        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveListSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveListSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListSendOnBehalfUsers(groupInfo, toUsers));
        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => throw new NotSupportedException("AddListSendAsPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(AddListSendAsPermission(groupInfo, permissionUsers));
        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => throw new NotSupportedException("RemoveListSendAsPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveListSendAsPermission(groupInfo, permissionUsers));
        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListSendAsPermission is not kept by the Office 365 stand-in");
        public Task<ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListSendAsPermission(groupInfo));
        public StatusPDto CreateContact(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var contacts = CustomerOf(contactInfo.CustomerId).Contacts;
                if (string.IsNullOrEmpty(contactInfo.ExternalEmailAddress) || contacts.ContainsKey(contactInfo.ExternalEmailAddress))
                    return Status(false, "The tenant has a contact " + contactInfo.ExternalEmailAddress + " already, or no address was given.");
                contacts[contactInfo.ExternalEmailAddress] = new ExchangeContactSettingPDto
                {
                    Name = contactInfo.Name, DisplayName = contactInfo.DisplayName, ExternalEmailAddress = contactInfo.ExternalEmailAddress
                };
                CustomerOf(contactInfo.CustomerId).ContactAddresses[contactInfo.ExternalEmailAddress] = new EmailAddressListPDto
                {
                    EmailAddresses = new List<string> { contactInfo.ExternalEmailAddress }, PrimaryEmailAddress = contactInfo.ExternalEmailAddress
                };
                return Status(true, null);
            }
        }
        public Task<StatusPDto> CreateContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(CreateContact(contactInfo));
        public StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(contactInfo.CustomerId);
                tenant.ContactGeneral.Remove(contactInfo.ExternalEmailAddress ?? string.Empty);
                tenant.ContactAdvanced.Remove(contactInfo.ExternalEmailAddress ?? string.Empty);
                tenant.ContactAddresses.Remove(contactInfo.ExternalEmailAddress ?? string.Empty);
                return Status(tenant.Contacts.Remove(contactInfo.ExternalEmailAddress ?? string.Empty), "The tenant has no contact " + contactInfo.ExternalEmailAddress + ".");
            }
        }
        public Task<StatusPDto> DeleteContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(DeleteContact(contactInfo));
        public StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo) => throw new NotSupportedException("DisableContact is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DisableContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(DisableContact(contactInfo));
        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(contactInfo.CustomerId);
                ContactOf(tenant, contactInfo.ExternalEmailAddress);
                tenant.ContactAdvanced[contactInfo.ExternalEmailAddress] = oProperties;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateContactAdvancedSettingsAsync(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateContactAdvancedSettings(contactInfo, oProperties));
        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(contactInfo.CustomerId);
                ContactOf(tenant, contactInfo.ExternalEmailAddress);
                return tenant.ContactAdvanced.TryGetValue(contactInfo.ExternalEmailAddress, out var advanced) ? advanced : new ExchAdvancePropertiesPDto();
            }
        }
        public Task<ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactAdvancedSettings(contactInfo));
        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(contactInfo.CustomerId);
                var contact = ContactOf(tenant, contactInfo.ExternalEmailAddress);
                tenant.ContactGeneral[contactInfo.ExternalEmailAddress] = oProperties;
                if (!string.IsNullOrEmpty(oProperties.DisplayName))
                    contact.DisplayName = oProperties.DisplayName;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateContactGeneralSettingsAsync(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties) => Task.FromResult(UpdateContactGeneralSettings(contactInfo, oProperties));
        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(contactInfo.CustomerId);
                var contact = ContactOf(tenant, contactInfo.ExternalEmailAddress);
                return tenant.ContactGeneral.TryGetValue(contactInfo.ExternalEmailAddress, out var general) ? general : new ExchGeneralPropertiesPDto { DisplayName = contact.DisplayName };
            }
        }

        private ExchangeRecipientListPDto ContactSenders(ExchangeContactSettingPDto contactInfo, string kind)
        {
            lock (_tenants)
                return new ExchangeRecipientListPDto { Recipients = new List<string>(SendersOf(contactInfo, kind)) };
        }

        private StatusPDto ChangeContactSenders(ExchangeContactSettingPDto contactInfo, string kind, ExchangeRecipientListPDto senders, bool add)
        {
            lock (_tenants)
            {
                var held = SendersOf(contactInfo, kind);
                foreach (var sender in senders?.Recipients ?? new List<string>())
                {
                    if (!add && held.RemoveAll(h => string.Equals(h, sender, StringComparison.OrdinalIgnoreCase)) == 0)
                        return Status(false, "The contact has no " + kind + " " + sender + ".");
                    if (add && !held.Contains(sender, StringComparer.OrdinalIgnoreCase))
                        held.Add(sender);
                }
                return Status(true, null);
            }
        }

        private List<string> SendersOf(ExchangeContactSettingPDto contactInfo, string kind)
        {
            var tenant = CustomerOf(contactInfo.CustomerId);
            ContactOf(tenant, contactInfo.ExternalEmailAddress);
            var key = kind + " " + contactInfo.ExternalEmailAddress;
            if (!tenant.ContactSenders.TryGetValue(key, out var held))
                tenant.ContactSenders[key] = held = new List<string>();
            return held;
        }

        private static ExchangeContactSettingPDto ContactOf(Tenant tenant, string address)
        {
            return tenant.Contacts.TryGetValue(address ?? string.Empty, out var contact) ? contact : throw new FaultException("There is no contact " + address + ".");
        }
        public Task<ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactGeneralSettings(contactInfo));
        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => ChangeContactSenders(contactInfo, "AcceptedSenders", szSenders, true);
        public Task<StatusPDto> AddContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(AddContactAcceptedSenders(contactInfo, szSenders));
        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => ChangeContactSenders(contactInfo, "AcceptedSenders", szSenders, false);
        public Task<StatusPDto> RemoveContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(RemoveContactAcceptedSenders(contactInfo, szSenders));
        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo) => ContactSenders(contactInfo, "AcceptedSenders");
        public Task<ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetMailContactAcceptedSenders(contactInfo));
        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => ChangeContactSenders(contactInfo, "RejectedSenders", szSenders, true);
        public Task<StatusPDto> AddContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(AddContactRejectedSenders(contactInfo, szSenders));
        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => ChangeContactSenders(contactInfo, "RejectedSenders", szSenders, false);
        public Task<StatusPDto> RemoveContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(RemoveContactRejectedSenders(contactInfo, szSenders));
        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo) => ContactSenders(contactInfo, "RejectedSenders");
        public Task<ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetMailContactRejectedSenders(contactInfo));
        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
                return AddressesOf(contactInfo);
        }
        public Task<EmailAddressListPDto> GetContactEmailAddressesAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactEmailAddresses(contactInfo));
        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var addresses = AddressesOf(contactInfo);
                if (string.IsNullOrEmpty(contactInfo.EmailAddress) || addresses.EmailAddresses.Contains(contactInfo.EmailAddress, StringComparer.OrdinalIgnoreCase))
                    return Status(false, "The contact has the address " + contactInfo.EmailAddress + " already, or no address was given.");
                addresses.EmailAddresses.Add(contactInfo.EmailAddress);
                return Status(true, null);
            }
        }
        public Task<StatusPDto> AddContactEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(AddContactEmailAddress(contactInfo));
        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var addresses = AddressesOf(contactInfo);
                if (string.Equals(addresses.PrimaryEmailAddress, contactInfo.EmailAddress, StringComparison.OrdinalIgnoreCase))
                    return Status(false, "The primary address of a contact can't be removed.");
                return Status(addresses.EmailAddresses.RemoveAll(a => string.Equals(a, contactInfo.EmailAddress, StringComparison.OrdinalIgnoreCase)) > 0, "The contact has no address " + contactInfo.EmailAddress + ".");
            }
        }
        public Task<StatusPDto> RemoveContactEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(RemoveContactEmailAddress(contactInfo));
        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            lock (_tenants)
            {
                var addresses = AddressesOf(contactInfo);
                if (!addresses.EmailAddresses.Contains(contactInfo.EmailAddress ?? string.Empty, StringComparer.OrdinalIgnoreCase))
                    return Status(false, "The contact has no address " + contactInfo.EmailAddress + ".");
                addresses.PrimaryEmailAddress = contactInfo.EmailAddress;
                return Status(true, null);
            }
        }

        private EmailAddressListPDto AddressesOf(ExchangeContactSettingPDto contactInfo)
        {
            var tenant = CustomerOf(contactInfo.CustomerId);
            ContactOf(tenant, contactInfo.ExternalEmailAddress);
            return tenant.ContactAddresses[contactInfo.ExternalEmailAddress];
        }
        public Task<StatusPDto> SetContactPrimaryEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(SetContactPrimaryEmailAddress(contactInfo));
        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto) => throw new NotSupportedException("CheckPublicFolderExists is not kept by the Office 365 stand-in");
        public Task<StatusPDto> CheckPublicFolderExistsAsync(OrganizationalUnitPDto orgUnitPDto) => Task.FromResult(CheckPublicFolderExists(orgUnitPDto));
        public ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto) => throw new NotSupportedException("GetResourceMailboxList is not kept by the Office 365 stand-in");
        public Task<ResourceMailboxListPDto> GetResourceMailboxListAsync(ExchangeOrganizationPDto exgOrgPDto) => Task.FromResult(GetResourceMailboxList(exgOrgPDto));
        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddDelegatesForResourceMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers));
        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => throw new NotSupportedException("GetDelegatesForResourceMailbox is not kept by the Office 365 stand-in");
        public Task<ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => Task.FromResult(GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto));
        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveDelegatesForResourceMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers));
        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddResourceMailboxBookInPolicyRequest is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers));
        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto) => throw new NotSupportedException("GetResourceMailboxBookInPolicyUsers is not kept by the Office 365 stand-in");
        public Task<PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto));
        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveResourceMailboxBookInPolicyUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers));
        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddResourceMailboxRequestInPolicyUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers));
        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto) => throw new NotSupportedException("GetResourceMailboxRequestInPolicyUsers is not kept by the Office 365 stand-in");
        public Task<PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto));
        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveResourceMailboxRequestInPolicyUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers));
        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddResourceMailboxOutPolicyUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers));
        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto) => throw new NotSupportedException("GetResourceMailboxOutPolicyUsers is not kept by the Office 365 stand-in");
        public Task<PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxOutPolicyUsers(mbxSettingsPDto));
        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveResourceMailboxOutPolicyUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers));
        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties) => throw new NotSupportedException("UpdateResourceMaiboxPolicySettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties) => Task.FromResult(UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties));
        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => throw new NotSupportedException("GetResourceMaiboxPolicySettings is not kept by the Office 365 stand-in");
        public Task<ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => Task.FromResult(GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto));
        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("CreatePublicFolderEx is not kept by the Office 365 stand-in");
        public Task<StatusPDto> CreatePublicFolderExAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(CreatePublicFolderEx(pfInfo));
        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("DeletePublicFolder is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DeletePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolder(pfInfo));
        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("AddPublicFolderClientPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddPublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(AddPublicFolderClientPermission(pfInfo));
        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("RemovePublicFolderClientPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemovePublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(RemovePublicFolderClientPermission(pfInfo));
        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("UpdatePublicFolderClientPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdatePublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(UpdatePublicFolderClientPermission(pfInfo));
        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderClientPermission is not kept by the Office 365 stand-in");
        public Task<ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderClientPermission(pfInfo));
        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPFEmailAddress is not kept by the Office 365 stand-in");
        public Task<EmailAddressPDto> GetPFEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFEmailAddress(pfInfo));
        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPFType is not kept by the Office 365 stand-in");
        public Task<ExchangePublicFolderPDto> GetPFTypeAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFType(pfInfo));
        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFoldersQuota is not kept by the Office 365 stand-in");
        public Task<ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFoldersQuota(pfInfo));
        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => throw new NotSupportedException("UpdatePublicFolderSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdatePublicFolderSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePublicFolderSettings(pfInfo, oProperties));
        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => throw new NotSupportedException("UpdatePublicFolderMailSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdatePublicFolderMailSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePublicFolderMailSettings(pfInfo, oProperties));
        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderMailSettings is not kept by the Office 365 stand-in");
        public Task<ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailSettings(pfInfo));
        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderEmailAddresses is not kept by the Office 365 stand-in");
        public Task<EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderEmailAddresses(pfInfo));
        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("AddPublicFolderEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddPublicFolderEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(AddPublicFolderEmailAddress(pfInfo));
        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("DeletePublicFolderEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DeletePublicFolderEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolderEmailAddress(pfInfo));
        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("SetPublicFolderPrimaryEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(SetPublicFolderPrimaryEmailAddress(pfInfo));
        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderAcceptedSenders(pfInfo));
        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddPublicFolderAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddPublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddPublicFolderAcceptedSenders(pfInfo, toUsers));
        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemovePublicFolderAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemovePublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemovePublicFolderAcceptedSenders(pfInfo, toUsers));
        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderRejectedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderRejectedSenders(pfInfo));
        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddPublicFolderRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddPublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddPublicFolderRejectedSenders(pfInfo, toUsers));
        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemovePublicFolderRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemovePublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemovePublicFolderRejectedSenders(pfInfo, toUsers));
        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderForwardingAddresses is not kept by the Office 365 stand-in");
        public Task<PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderForwardingAddresses(pfInfo));
        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo) => throw new NotSupportedException("UpdatePublicFolderForwardingAddresses is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdatePublicFolderForwardingAddressesAsync(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo) => Task.FromResult(UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo));
        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) => throw new NotSupportedException("CreatePublicFolderMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> CreatePublicFolderMailboxAsync(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) => Task.FromResult(CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy));
        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("DeletePublicFolderMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DeletePublicFolderMailboxAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolderMailbox(pfInfo));
        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPFMailboxSettings is not kept by the Office 365 stand-in");
        public Task<ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFMailboxSettings(pfInfo));
        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => throw new NotSupportedException("UpdatePFMailboxSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdatePFMailboxSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePFMailboxSettings(pfInfo, oProperties));
        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderMailboxes is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailboxes(pfInfo));
        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderMailboxesEx is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailboxesEx(pfInfo));
        public Task<SharePointOnlineWebTemplateListPDto> GetSharePointWebTemplatesAsync(SharePointOnlineWebTemplatePDto settings) => Task.FromResult(GetSharePointWebTemplates(settings));
        public Task<SharePointOnlineTenantDetailsPDto> GetSharePointTenantDetailsAsync(SharePointOnlineSitePDto settings) => Task.FromResult(GetSharePointTenantDetails(settings));
        public Task<StatusPDto> CreateSharePointSiteAsync(SharePointOnlineSitePDto site) => Task.FromResult(CreateSharePointSite(site));
        public StatusPDto UpdateSharePointSite(SharePointOnlineSitePDto site) => throw new NotSupportedException("UpdateSharePointSite is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateSharePointSiteAsync(SharePointOnlineSitePDto site) => Task.FromResult(UpdateSharePointSite(site));
        public Task<StatusPDto> DeleteSharePointSiteAsync(SharePointOnlineSitePDto site) => Task.FromResult(DeleteSharePointSite(site));
        public SharePointOnlineSiteDetails GetSharePointSiteDetails(SharePointOnlineSitePDto site) => throw new NotSupportedException("GetSharePointSiteDetails is not kept by the Office 365 stand-in");
        public Task<SharePointOnlineSiteDetails> GetSharePointSiteDetailsAsync(SharePointOnlineSitePDto site) => Task.FromResult(GetSharePointSiteDetails(site));
        public SharePointOnlineSiteListPDto GetSharePointOnlineSites(SharePointOnlineSitePDto site) => throw new NotSupportedException("GetSharePointOnlineSites is not kept by the Office 365 stand-in");
        public Task<SharePointOnlineSiteListPDto> GetSharePointOnlineSitesAsync(SharePointOnlineSitePDto site) => Task.FromResult(GetSharePointOnlineSites(site));
        public Task<SharePointOnlineRoleListPDto> GetSharePointOnlineSiteRolesAsync(SharePointOnlineSitePDto site) => Task.FromResult(GetSharePointOnlineSiteRoles(site));
        public Task<StatusPDto> CreateSharePointGroupAsync(SharePointOnlineGroupPDto group) => Task.FromResult(CreateSharePointGroup(group));
        public Task<StatusPDto> DeleteSharePointGroupAsync(SharePointOnlineGroupPDto group) => Task.FromResult(DeleteSharePointGroup(group));
        public Task<StatusPDto> UpdateSharePointGroupUsersAsync(SharePointOnlineUpdateGroupUsersPDto group) => Task.FromResult(UpdateSharePointGroupUsers(group));
        public StatusPDto CheckConnectivity(Office365CspSettingsPDto settings)
        {
            return Status(!string.IsNullOrEmpty(settings?.UserName), "The partner account is missing.");
        }
        public Task<StatusPDto> CheckConnectivityAsync(Office365CspSettingsPDto settings) => Task.FromResult(CheckConnectivity(settings));
        public Office365OrganizationListPDto GetAllCustomers(Office365CspSettingsPDto settings)
        {
            lock (_tenants)
                return new Office365OrganizationListPDto { Customers = _tenants.Values.Where(t => t.Partner == settings?.UserName).Select(t => t.Customer).ToList() };
        }
        public Task<Office365OrganizationListPDto> GetAllCustomersAsync(Office365CspSettingsPDto settings) => Task.FromResult(GetAllCustomers(settings));
        public Office365OrganizationPDto AddOffice365Organization(Office365OrganizationPDto organization)
        {
            if (string.IsNullOrWhiteSpace(organization.DomainPrefix))
                throw new FaultException("The domain prefix of the tenant is required.");
            var domain = organization.DomainPrefix.ToLowerInvariant() + ".onmicrosoft.com";
            lock (_tenants)
            {
                if (_tenants.Values.Any(t => t.Customer.DefaultDomain == domain))
                    throw new FaultException("The domain " + domain + " is taken.");
                organization.CustomerId = Guid.NewGuid().ToString();
                organization.DefaultDomain = domain;
                var partner = organization.Settings?.UserName;
                organization.Settings = null;
                _tenants[organization.CustomerId] = new Tenant { Partner = partner, Customer = organization };
                return organization;
            }
        }
        public Task<Office365OrganizationPDto> AddOffice365OrganizationAsync(Office365OrganizationPDto organization) => Task.FromResult(AddOffice365Organization(organization));
        public StatusPDto DeleteOffice365Organization(Office365DeleteOrganizationPDto organization)
        {
            lock (_tenants)
                return Status(organization.CustomerId != null && _tenants.Remove(organization.CustomerId), "There is no such tenant.");
        }
        public Task<StatusPDto> DeleteOffice365OrganizationAsync(Office365DeleteOrganizationPDto organization) => Task.FromResult(DeleteOffice365Organization(organization));
        public Office365OfferOrdersPDto AddOrganizationSubscription(Office365OfferOrdersPDto offers)
        {
            lock (_tenants)
            {
                var tenant = TenantOf(offers.TenantDomainName);
                foreach (var subscription in offers.Subscriptions ?? new List<Office365SubscriptionPDto>())
                {
                    subscription.SubscriptionMSOLId = Guid.NewGuid().ToString();
                    tenant.Subscriptions[subscription.SubscriptionMSOLId] = new Subscription { Offer = subscription.ResourceName, Quantity = subscription.Quantity, IsActive = true };
                }
                return offers;
            }
        }
        public Task<Office365OfferOrdersPDto> AddOrganizationSubscriptionAsync(Office365OfferOrdersPDto offers) => Task.FromResult(AddOrganizationSubscription(offers));
        public Office365SubscriptionUpdatePDto UpdateOrganizationSubscription(Office365SubscriptionUpdatePDto subscription)
        {
            lock (_tenants)
            {
                SubscriptionOf(subscription.TenantDomainName, subscription.SubscriptionMSOLId).Quantity = subscription.Quantity;
                return subscription;
            }
        }
        public Task<Office365SubscriptionUpdatePDto> UpdateOrganizationSubscriptionAsync(Office365SubscriptionUpdatePDto subscription) => Task.FromResult(UpdateOrganizationSubscription(subscription));
        public Office365SubscriptionStatusPDto UpdateOrganizationSubscriptionStatus(Office365SubscriptionStatusPDto subscription)
        {
            lock (_tenants)
            {
                SubscriptionOf(subscription.TenantDomainName, subscription.SubscriptionMSOLId).IsActive = subscription.IsActive;
                return subscription;
            }
        }
        public Task<Office365SubscriptionStatusPDto> UpdateOrganizationSubscriptionStatusAsync(Office365SubscriptionStatusPDto subscription) => Task.FromResult(UpdateOrganizationSubscriptionStatus(subscription));
        public Office365UserAccountPDto AddUserAccount(Office365UserAccountPDto user)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(user.CustomerId);
                if (tenant.Users.ContainsKey(user.UserPrincipalName))
                    throw new FaultException("The user " + user.UserPrincipalName + " exists already.");
                var account = new User { DisplayName = user.DisplayName, Password = user.Password };
                Assign(tenant, account, user.SubscriptionIds);
                user.UserId = Guid.NewGuid().ToString();
                user.Settings = null;
                user.Password = null;
                tenant.Users[user.UserPrincipalName] = account;
                return user;
            }
        }
        public Task<Office365UserAccountPDto> AddUserAccountAsync(Office365UserAccountPDto user) => Task.FromResult(AddUserAccount(user));
        public Office365DeleteUserPDto DeleteUserAccount(Office365DeleteUserPDto user)
        {
            lock (_tenants)
            {
                if (!CustomerOf(user.CustomerId).Users.Remove(user.UserPrincipalName ?? string.Empty))
                    throw new FaultException("There is no user " + user.UserPrincipalName + ".");
                user.Settings = null;
                return user;
            }
        }
        public Task<Office365DeleteUserPDto> DeleteUserAccountAsync(Office365DeleteUserPDto user) => Task.FromResult(DeleteUserAccount(user));
        public Office365UserLicencesPDto UpdateUserAccountLicenses(Office365UserLicencesPDto licenses)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(licenses.CustomerId);
                var account = UserOf(tenant, licenses.UserPrincipalName);
                account.Licences.ExceptWith(licenses.RemoveSubscriptionIds ?? new List<string>());
                Assign(tenant, account, licenses.AddSubscriptionIds);
                licenses.Settings = null;
                return licenses;
            }
        }
        public Task<Office365UserLicencesPDto> UpdateUserAccountLicensesAsync(Office365UserLicencesPDto licenses) => Task.FromResult(UpdateUserAccountLicenses(licenses));
        public Office365OffersPDto GetOffers(Office365GetOfferPDto category)
        {
            // the partner's catalogue: the offers named in the host's settings (Office365Offers, "name|category;…")
            var offers = (ConfigurationManager.AppSettings["Office365Offers"] ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Split('|'))
                .Select(o => new Office365OfferPDto { OfferId = o[0].Trim(), Name = o[0].Trim(), Category = o.Length > 1 ? o[1].Trim() : null, SupportedBillingCycles = new List<string> { "Monthly", "Annual" }, MaxQuantity = 10000 })
                .Where(o => string.IsNullOrEmpty(category?.Category) || o.Category == category.Category).ToList();
            return new Office365OffersPDto { Offers = offers };
        }
        public Task<Office365OffersPDto> GetOffersAsync(Office365GetOfferPDto category) => Task.FromResult(GetOffers(category));
        public RelationshipRequestUrlPDto GetRelationshipRequestUrl(Office365CspSettingsPDto settings)
        {
            return new RelationshipRequestUrlPDto { Url = OperationContext.Current?.IncomingMessageHeaders.To?.GetLeftPart(UriPartial.Authority) + "/office365/relationship?partner=" + Uri.EscapeDataString(settings?.ApplicationId ?? string.Empty) };
        }
        public Task<RelationshipRequestUrlPDto> GetRelationshipRequestUrlAsync(Office365CspSettingsPDto settings) => Task.FromResult(GetRelationshipRequestUrl(settings));
        public StatusPDto ChangeUserAccountPassword(Office365UserPasswordPDto user)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(user.CustomerId);
                var ok = tenant.Users.TryGetValue(user.UserPrincipalName ?? string.Empty, out var account) && !string.IsNullOrEmpty(user.Password);
                if (ok)
                    account.Password = user.Password;
                return Status(ok, "There is no user " + user.UserPrincipalName + ", or the password is empty.");
            }
        }
        public Task<StatusPDto> ChangeUserAccountPasswordAsync(Office365UserPasswordPDto user) => Task.FromResult(ChangeUserAccountPassword(user));
        public Office365OrganizationPDto GetCustomerDetails(Office365OrganizationPDto settings)
        {
            lock (_tenants)
                return settings.CustomerId != null && _tenants.TryGetValue(settings.CustomerId, out var tenant) ? tenant.Customer : null;
        }
        public Task<Office365OrganizationPDto> GetCustomerDetailsAsync(Office365OrganizationPDto settings) => Task.FromResult(GetCustomerDetails(settings));
        public Task<Office365UserAccountListPDto> GetUsersAsync(Office365TenantSettingsPDto settings) => Task.FromResult(GetUsers(settings));
        public Office365PartnerListPDto GetPartners(Office365CspSettingsPDto settings)
        {
            // no partner of the account's customers is kept here
            return new Office365PartnerListPDto { Partners = new List<Office365PartnerMpnProfile>() };
        }
        public Task<Office365PartnerListPDto> GetPartnersAsync(Office365CspSettingsPDto settings) => Task.FromResult(GetPartners(settings));
        public Office365PartnerMpnProfile GetPartnerByMpnId(Office365PartnerMpnProfile partner)
        {
            throw new FaultException("No partner of MPN id " + partner?.MpnId + " is known.");
        }
        public Task<Office365PartnerMpnProfile> GetPartnerByMpnIdAsync(Office365PartnerMpnProfile partner) => Task.FromResult(GetPartnerByMpnId(partner));
        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo) => throw new NotSupportedException("CheckMailDomainExists is not kept by the Office 365 stand-in");
        public Task<StatusPDto> CheckMailDomainExistsAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(CheckMailDomainExists(domainInfo));
        public ExchangeMailDomainListPDto GetMailDomains(ExchangeMailDomainPDto domainInfo) => throw new NotSupportedException("GetMailDomains is not kept by the Office 365 stand-in");
        public Task<ExchangeMailDomainListPDto> GetMailDomainsAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(GetMailDomains(domainInfo));
        public ExchangeMailDomainListPDto GetUnverifiedMailDomains(ExchangeMailDomainPDto domainInfo) => throw new NotSupportedException("GetUnverifiedMailDomains is not kept by the Office 365 stand-in");
        public Task<ExchangeMailDomainListPDto> GetUnverifiedMailDomainsAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(GetUnverifiedMailDomains(domainInfo));
        public ExchAdvancePropertiesPDto GetMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetMailboxAdvancedSettings is not kept by the Office 365 stand-in");
        public Task<ExchAdvancePropertiesPDto> GetMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetMailboxAdvancedSettings(mailboxInfo));
        public StatusPDto UpdateMailboxAdvancedSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties) => throw new NotSupportedException("UpdateMailboxAdvancedSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateMailboxAdvancedSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateMailboxAdvancedSettings(mailboxInfo, oProperties));
        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("CreateArchiveMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> CreateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(CreateArchiveMailbox(mailboxInfo));
        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled) => throw new NotSupportedException("UpdateArchiveMailbox is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled) => Task.FromResult(UpdateArchiveMailbox(mailboxInfo, isEnabled));
        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetArchiveMailboxSetting is not kept by the Office 365 stand-in");
        public Task<ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetArchiveMailboxSetting(mailboxInfo));
        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserEmailAddresses is not kept by the Office 365 stand-in");
        public Task<EmailAddressListPDto> GetUserEmailAddressesAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserEmailAddresses(mailboxInfo));
        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("AddUserEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(AddUserEmailAddress(mailboxInfo));
        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("DeleteUserEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DeleteUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(DeleteUserEmailAddress(mailboxInfo));
        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("SetPrimaryEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> SetPrimaryEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(SetPrimaryEmailAddress(mailboxInfo));
        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto) => throw new NotSupportedException("ChangeUserPassword is not kept by the Office 365 stand-in");
        public Task<StatusPDto> ChangeUserPasswordAsync(ExchangeMailboxPasswordPDto userMailboxPasswordPDto) => Task.FromResult(ChangeUserPassword(userMailboxPasswordPDto));
        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserSendOnBehalfUsers(mailboxInfo));
        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddUserSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserSendOnBehalfUsers(mailboxInfo, toUsers));
        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveUserSendOnBehalfUsers is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers));
        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserAcceptedSenders(mailboxInfo));
        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddUserAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserAcceptedSenders(mailboxInfo, toUsers));
        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveUserAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserAcceptedSenders(mailboxInfo, toUsers));
        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserRejectedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserRejectedSenders(mailboxInfo));
        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddUserRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserRejectedSenders(mailboxInfo, toUsers));
        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveUserRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserRejectedSenders(mailboxInfo, toUsers));
        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserFullAccessPermission is not kept by the Office 365 stand-in");
        public Task<ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserFullAccessPermission(mailboxInfo));
        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers) => throw new NotSupportedException("AddUserFullAccessPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers) => Task.FromResult(AddUserFullAccessPermission(mailboxInfo, permissionUsers));
        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => throw new NotSupportedException("RemoveUserFullAccessPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveUserFullAccessPermission(mailboxInfo, permissionUsers));
        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => throw new NotSupportedException("AddUserSendAsPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(AddUserSendAsPermission(mailboxInfo, permissionUsers));
        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => throw new NotSupportedException("RemoveUserSendAsPermission is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveUserSendAsPermission(mailboxInfo, permissionUsers));
        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserSendAsPermission is not kept by the Office 365 stand-in");
        public Task<ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserSendAsPermission(mailboxInfo));
        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserForwardingAddress is not kept by the Office 365 stand-in");
        public Task<ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserForwardingAddress(mailboxInfo));
        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo) => throw new NotSupportedException("UpdateUserForwardingAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateUserForwardingAddressAsync(ExchangeMailboxForwardingPDto forwardingInfo) => Task.FromResult(UpdateUserForwardingAddress(forwardingInfo));
        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetUserStatistics is not kept by the Office 365 stand-in");
        public Task<ExchangeMailboxStatsPDto> GetUserStatisticsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserStatistics(mailboxInfo));
        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetMailboxLitigationHoldSettings is not kept by the Office 365 stand-in");
        public Task<LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetMailboxLitigationHoldSettings(mailboxInfo));
        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings) => throw new NotSupportedException("UpdateMailboxLitigationHoldSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings) => Task.FromResult(UpdateMailboxLitigationHoldSettings(mailboxInfo, settings));
        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetAllListsOfUser is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetAllListsOfUserAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetAllListsOfUser(mailboxInfo));
        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto) => throw new NotSupportedException("UpdateUserActiveSyncSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateUserActiveSyncSettingsAsync(MailboxActiveSyncSettingsPDto asSettingsPDto) => Task.FromResult(UpdateUserActiveSyncSettings(asSettingsPDto));
        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto settings) => throw new NotSupportedException("GetAllActiveSyncPoliciesSettings is not kept by the Office 365 stand-in");
        public Task<ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(ExchangeSettingsPDto settings) => Task.FromResult(GetAllActiveSyncPoliciesSettings(settings));
        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto) => throw new NotSupportedException("GetUserActiveSyncSettings is not kept by the Office 365 stand-in");
        public Task<MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetUserActiveSyncSettings(mbxSettingsPDto));
        public MailboxActiveSyncSettingsListPDto GetActiveSyncPolicies(ExchangeSettingsPDto settings) => throw new NotSupportedException("GetActiveSyncPolicies is not kept by the Office 365 stand-in");
        public Task<MailboxActiveSyncSettingsListPDto> GetActiveSyncPoliciesAsync(ExchangeSettingsPDto settings) => Task.FromResult(GetActiveSyncPolicies(settings));
        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto) => throw new NotSupportedException("GetActiveSyncPolicySettings is not kept by the Office 365 stand-in");
        public Task<ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(ActiveSyncPolicySettingPDto activeSyncPolicySto) => Task.FromResult(GetActiveSyncPolicySettings(activeSyncPolicySto));
        public Task<StatusPDto> CreateListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(CreateList(groupInfo));
        public Task<StatusPDto> RemoveListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(RemoveList(groupInfo));
        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("AddMemberToList is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddMemberToListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(AddMemberToList(groupInfo));
        public Task<StatusPDto> AddMemberToListBulkAsync(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto) => Task.FromResult(AddMemberToListBulk(groupInfo, memberListPDto));
        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("RemoveMemberFromList is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveMemberFromListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(RemoveMemberFromList(groupInfo));
        public Task<ExchangeDistributionGroupListPDto> GetAllListsAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetAllLists(groupInfo));
        public Task<StatusPDto> RemoveMemberFromListBulkAsync(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto) => Task.FromResult(RemoveMemberFromListBulk(groupInfo, memberListPDto));
        public Task<MemberListPDto> GetListMembersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListMembers(groupInfo));
        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties) => throw new NotSupportedException("UpdateListSettings is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateListSettingsAsync(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateListSettings(groupInfo, oProperties));
        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListSettings is not kept by the Office 365 stand-in");
        public Task<ExchAdvancePropertiesPDto> GetListSettingsAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListSettings(groupInfo));
        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("IsUserMemberOfGroup is not kept by the Office 365 stand-in");
        public Task<StatusPDto> IsUserMemberOfGroupAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(IsUserMemberOfGroup(mailboxInfo));
        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("UpdateListAdministrator is not kept by the Office 365 stand-in");
        public Task<StatusPDto> UpdateListAdministratorAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(UpdateListAdministrator(groupInfo));
        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListEmailAddresses is not kept by the Office 365 stand-in");
        public Task<EmailAddressListPDto> GetListEmailAddressesAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListEmailAddresses(groupInfo));
        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("AddListEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddListEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(AddListEmailAddress(groupInfo));
        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("DeleteListEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> DeleteListEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(DeleteListEmailAddress(groupInfo));
        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("SetListPrimaryEmailAddress is not kept by the Office 365 stand-in");
        public Task<StatusPDto> SetListPrimaryEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(SetListPrimaryEmailAddress(groupInfo));
        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListAcceptedSenders(groupInfo));
        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddListAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListAcceptedSenders(groupInfo, toUsers));
        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveListAcceptedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListAcceptedSenders(groupInfo, toUsers));
        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo) => throw new NotSupportedException("GetListRejectedSenders is not kept by the Office 365 stand-in");
        public Task<ExchangeRecipientListPDto> GetListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListRejectedSenders(groupInfo));
        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("AddListRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> AddListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListRejectedSenders(groupInfo, toUsers));
        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => throw new NotSupportedException("RemoveListRejectedSenders is not kept by the Office 365 stand-in");
        public Task<StatusPDto> RemoveListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListRejectedSenders(groupInfo, toUsers));
        public Task<StatusPDto> UpdateSharePointGroupRolesAsync(SharePointOnlineUpdateGroupRolesPDto group) => Task.FromResult(UpdateSharePointGroupRoles(group));
        public Task<SharePointOnlineRoleListPDto> GetSharePointGroupRolesAsync(SharePointOnlineGroupPDto group) => Task.FromResult(GetSharePointGroupRoles(group));
        public StatusPDto CreateSharePointUser(SharePointOnlineUserPDto user)
        {
            var tenant = CustomerOf(user.CustomerId);
            UserOf(tenant, user.UserName);
            if (!tenant.SiteUsers.TryGetValue(user.SiteUrl ?? string.Empty, out var users))
                tenant.SiteUsers[user.SiteUrl ?? string.Empty] = users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (users.ContainsKey(user.UserName))
                return Status(false, "The user " + user.UserName + " is already on the site " + user.SiteUrl + ".");
            users[user.UserName] = user.GroupName;
            return Status(true, null);
        }
        public Task<StatusPDto> CreateSharePointUserAsync(SharePointOnlineUserPDto user) => Task.FromResult(CreateSharePointUser(user));
        public StatusPDto DeleteSharePointUser(SharePointOnlineUserPDto user)
        {
            var removed = CustomerOf(user.CustomerId).SiteUsers.TryGetValue(user.SiteUrl ?? string.Empty, out var users) && users.Remove(user.UserName ?? string.Empty);
            return Status(removed, "The user " + user.UserName + " is not on the site " + user.SiteUrl + ".");
        }
        public Task<StatusPDto> DeleteSharePointUserAsync(SharePointOnlineUserPDto user) => Task.FromResult(DeleteSharePointUser(user));
        public Task<SharePointOnlineUserPDto> GetSharePointUserDetailsAsync(SharePointOnlineUserPDto user) => Task.FromResult(GetSharePointUserDetails(user));
        public SharePointOnlineUserListPDto GetSharePointSiteUsers(SharePointOnlineSitePDto site) => throw new NotSupportedException("GetSharePointSiteUsers is not kept by the Office 365 stand-in");
        public Task<SharePointOnlineUserListPDto> GetSharePointSiteUsersAsync(SharePointOnlineSitePDto site) => Task.FromResult(GetSharePointSiteUsers(site));
        public Task<SharePointOnlineGroupListPDto> GetSharePointSiteGroupsAsync(SharePointOnlineSitePDto site) => Task.FromResult(GetSharePointSiteGroups(site));
        public Task<SharePointOnlineUserListPDto> GetSharePointGroupUsersAsync(SharePointOnlineGroupPDto group) => Task.FromResult(GetSharePointGroupUsers(group));
        public SkypeOnlineTenantDetailsPDto GetSkypeTenantDetails(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
            {
                var tenant = CustomerOf(settings.CustomerId);
                return new SkypeOnlineTenantDetailsPDto { TenantId = settings.CustomerId, DisplayName = tenant.Customer.CompanyName, RegistrarPool = "sippool." + tenant.Customer.DefaultDomain };
            }
        }
        public Task<SkypeOnlineTenantDetailsPDto> GetSkypeTenantDetailsAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetSkypeTenantDetails(settings));
        public StatusPDto UpdateTenantPrivacyConfiguration(SkypeOnlinePrivacyConfigPDto settings)
        {
            lock (_tenants)
            {
                CustomerOf(settings.CustomerId).Privacy = settings;
                settings.Settings = null;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateTenantPrivacyConfigurationAsync(SkypeOnlinePrivacyConfigPDto settings) => Task.FromResult(UpdateTenantPrivacyConfiguration(settings));
        public StatusPDto UpdateTenantMeetingConfiguration(SkypeOnlineMeetingConfigPDto settings)
        {
            lock (_tenants)
            {
                CustomerOf(settings.CustomerId).Meeting = settings;
                settings.Settings = null;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateTenantMeetingConfigurationAsync(SkypeOnlineMeetingConfigPDto settings) => Task.FromResult(UpdateTenantMeetingConfiguration(settings));
        public StatusPDto UpdateTenantPushNotificationServiceStatus(SkypeOnlinePushNotificationConfigPDto settings)
        {
            lock (_tenants)
            {
                CustomerOf(settings.CustomerId).Push = settings;
                settings.Settings = null;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateTenantPushNotificationServiceStatusAsync(SkypeOnlinePushNotificationConfigPDto settings) => Task.FromResult(UpdateTenantPushNotificationServiceStatus(settings));
        public SkypeOnlinePrivacyConfigPDto GetTenantPrivacyConfiguration(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
                return CustomerOf(settings.CustomerId).Privacy ?? new SkypeOnlinePrivacyConfigPDto { CustomerId = settings.CustomerId };
        }
        public Task<SkypeOnlinePrivacyConfigPDto> GetTenantPrivacyConfigurationAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetTenantPrivacyConfiguration(settings));
        public SkypeOnlineMeetingConfigPDto GetTenantMeetingConfiguration(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
                return CustomerOf(settings.CustomerId).Meeting ?? new SkypeOnlineMeetingConfigPDto { CustomerId = settings.CustomerId };
        }
        public Task<SkypeOnlineMeetingConfigPDto> GetTenantMeetingConfigurationAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetTenantMeetingConfiguration(settings));
        public SkypeOnlinePushNotificationConfigPDto GetTenantPushNotificationServiceStatus(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
                return CustomerOf(settings.CustomerId).Push ?? new SkypeOnlinePushNotificationConfigPDto { CustomerId = settings.CustomerId };
        }
        public Task<SkypeOnlinePushNotificationConfigPDto> GetTenantPushNotificationServiceStatusAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetTenantPushNotificationServiceStatus(settings));
        public StatusPDto UpdateUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            lock (_tenants)
            {
                var user = SkypeUserOf(settings.CustomerId, settings.UserPrincipalName);
                if (user == null)
                    return Status(false, "There is no user " + settings.UserPrincipalName + ".");
                user.AudioVideoDisabled = settings.AudioVideoDisabled;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateUserAudioVideoStatusAsync(SkypeOnlineUserAudioVideoSettingsPDto settings) => Task.FromResult(UpdateUserAudioVideoStatus(settings));
        public SkypeOnlineUserAudioVideoSettingsPDto GetUserAudioVideoStatus(SkypeOnlineUserAudioVideoSettingsPDto settings)
        {
            lock (_tenants)
            {
                var user = UserOf(CustomerOf(settings.CustomerId), settings.UserPrincipalName);
                return new SkypeOnlineUserAudioVideoSettingsPDto { CustomerId = settings.CustomerId, UserPrincipalName = settings.UserPrincipalName, AudioVideoDisabled = user.AudioVideoDisabled };
            }
        }
        public Task<SkypeOnlineUserAudioVideoSettingsPDto> GetUserAudioVideoStatusAsync(SkypeOnlineUserAudioVideoSettingsPDto settings) => Task.FromResult(GetUserAudioVideoStatus(settings));
        public SkypeOnlineUserDetailsPDto GetSkypeUserDetails(SkypeOnlineUserPDto settings)
        {
            lock (_tenants)
            {
                var user = UserOf(CustomerOf(settings.CustomerId), settings.UserPrincipalName);
                string Policy(string kind) => user.Policies.TryGetValue(kind, out var name) ? name : null;
                return new SkypeOnlineUserDetailsPDto
                {
                    UserPrincipalName = settings.UserPrincipalName,
                    SipAddress = "sip:" + settings.UserPrincipalName,
                    AudioVideoDisabled = user.AudioVideoDisabled,
                    VoicePolicy = Policy("Voice"), DialPlan = Policy("DialPlan"), ConferencingPolicy = Policy("Conferencing"),
                    ExternalAccessPolicy = Policy("ExternalAccess"), ArchivingPolicy = Policy("Archiving"), LocationPolicy = Policy("Location"),
                    ClientPolicy = Policy("Client"), MobilityPolicy = Policy("Mobility")
                };
            }
        }
        public Task<SkypeOnlineUserDetailsPDto> GetSkypeUserDetailsAsync(SkypeOnlineUserPDto settings) => Task.FromResult(GetSkypeUserDetails(settings));
        public StatusPDto AddAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            lock (_tenants)
                return Federate(CustomerOf(domain.CustomerId).Allowed, domain.FederatedDomainName, true);
        }
        public Task<StatusPDto> AddAllowedFederatedDomainAsync(SkypeOnlineFederatedDomainPDto domain) => Task.FromResult(AddAllowedFederatedDomain(domain));
        public StatusPDto AddBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            lock (_tenants)
                return Federate(CustomerOf(domain.CustomerId).Blocked, domain.FederatedDomainName, true);
        }
        public Task<StatusPDto> AddBlockedFederatedDomainAsync(SkypeOnlineFederatedDomainPDto domain) => Task.FromResult(AddBlockedFederatedDomain(domain));
        public SkypeOnlineFederatedDomainListPDto GetAllowedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
                return new SkypeOnlineFederatedDomainListPDto { FederatedDomains = CustomerOf(settings.CustomerId).Allowed.OrderBy(d => d).ToList() };
        }
        public Task<SkypeOnlineFederatedDomainListPDto> GetAllowedFederatedDomainsAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetAllowedFederatedDomains(settings));
        public SkypeOnlineFederatedDomainListPDto GetBlockedFederatedDomains(SkypeOnlineSettingsPDto settings)
        {
            lock (_tenants)
                return new SkypeOnlineFederatedDomainListPDto { FederatedDomains = CustomerOf(settings.CustomerId).Blocked.OrderBy(d => d).ToList() };
        }
        public Task<SkypeOnlineFederatedDomainListPDto> GetBlockedFederatedDomainsAsync(SkypeOnlineSettingsPDto settings) => Task.FromResult(GetBlockedFederatedDomains(settings));
        public StatusPDto RemoveBlockedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            lock (_tenants)
                return Federate(CustomerOf(domain.CustomerId).Blocked, domain.FederatedDomainName, false);
        }
        public Task<StatusPDto> RemoveBlockedFederatedDomainAsync(SkypeOnlineFederatedDomainPDto domain) => Task.FromResult(RemoveBlockedFederatedDomain(domain));
        public StatusPDto RemoveAllowedFederatedDomain(SkypeOnlineFederatedDomainPDto domain)
        {
            lock (_tenants)
                return Federate(CustomerOf(domain.CustomerId).Allowed, domain.FederatedDomainName, false);
        }
        public Task<StatusPDto> RemoveAllowedFederatedDomainAsync(SkypeOnlineFederatedDomainPDto domain) => Task.FromResult(RemoveAllowedFederatedDomain(domain));
        public StatusPDto UpdateFederationSettings(SkypeOnlineFederationSettingsPDto settings)
        {
            lock (_tenants)
            {
                CustomerOf(settings.CustomerId).Federation = settings;
                settings.Settings = null;
                return Status(true, null);
            }
        }
        public Task<StatusPDto> UpdateFederationSettingsAsync(SkypeOnlineFederationSettingsPDto settings) => Task.FromResult(UpdateFederationSettings(settings));
        public StatusPDto AssignVoicePolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Voice");
        public Task<StatusPDto> AssignVoicePolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignVoicePolicyToUser(userPolicy));
        public StatusPDto AssignDialPlanPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "DialPlan");
        public Task<StatusPDto> AssignDialPlanPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignDialPlanPolicyToUser(userPolicy));
        public StatusPDto AssignConferencingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Conferencing");
        public Task<StatusPDto> AssignConferencingPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignConferencingPolicyToUser(userPolicy));
        public StatusPDto AssignExternalAccessPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "ExternalAccess");
        public Task<StatusPDto> AssignExternalAccessPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignExternalAccessPolicyToUser(userPolicy));
        public StatusPDto AssignArchivingPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Archiving");
        public Task<StatusPDto> AssignArchivingPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignArchivingPolicyToUser(userPolicy));
        public StatusPDto AssignLocationPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Location");
        public Task<StatusPDto> AssignLocationPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignLocationPolicyToUser(userPolicy));
        public StatusPDto AssignClientPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Client");
        public Task<StatusPDto> AssignClientPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignClientPolicyToUser(userPolicy));
        public StatusPDto AssignMobilityPolicyToUser(SkypeOnlineUserPolicyPDto userPolicy) => Grant(userPolicy, "Mobility");
        public Task<StatusPDto> AssignMobilityPolicyToUserAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(AssignMobilityPolicyToUser(userPolicy));
        public SkypeOnlinePolicyListPDto GetConferencingPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetConferencingPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetConferencingPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetConferencingPolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetExternalAccessPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetExternalAccessPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetExternalAccessPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetExternalAccessPolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetMobilityPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetMobilityPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetMobilityPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetMobilityPolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetClientPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetClientPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetClientPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetClientPolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetVoicePolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetVoicePolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetVoicePoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetVoicePolicies(userPolicy));
        public SkypeOnlinePolicyListPDto GetDialPlanPolicies(SkypeOnlineUserPolicyPDto userPolicy) => throw new NotSupportedException("GetDialPlanPolicies is not kept by the Office 365 stand-in");
        public Task<SkypeOnlinePolicyListPDto> GetDialPlanPoliciesAsync(SkypeOnlineUserPolicyPDto userPolicy) => Task.FromResult(GetDialPlanPolicies(userPolicy));

        #endregion
    }
}
