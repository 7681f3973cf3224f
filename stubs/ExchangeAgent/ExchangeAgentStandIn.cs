// Stand-in for the Exchange server provisioning agent (the agent behind IExchangeServerService that
// WinExchangeServerEndpoint calls over WCF). It keeps the organizations it is told about, with
// their accepted domains, mailboxes (user, shared, room and equipment), distribution lists, mail
// contacts and public folders and each one's settings, addresses and permissions, in memory and
// answers from them; no Exchange server is reached. An address is held by one recipient only.
// Operations no job calls are refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.ExchangeServerService;

namespace BRARENEX.Stubs.ExchangeAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class ExchangeAgentStandIn : IExchangeServerService
    {
        #region Class Variables

        /// <summary>
        /// An organization with its accepted domains (the first is its default).
        /// </summary>
        public class Organization
        {
            public ExchangeOrganizationPDto Info { get; set; }
            public List<string> Domains { get; } = new List<string>();
        }

        /// <summary>
        /// A mailbox, list, contact or public folder (Kind) of an organization: its addresses, its
        /// settings and the recipients each of its lists of senders, delegates or permissions names.
        /// </summary>
        public class Recipient
        {
            public string Kind { get; set; }
            public string Identity { get; set; }
            public string OrganizationName { get; set; }
            public ExchangeMailboxSettingsPDto Mailbox { get; set; }
            public ExchangeGroupSettingPDto Group { get; set; }
            public ExchangeContactSettingPDto Contact { get; set; }
            public ExchangePublicFolderPDto Folder { get; set; }
            public ExchGeneralPropertiesPDto General { get; set; } = new ExchGeneralPropertiesPDto();
            public ExchAdvancePropertiesPDto Advanced { get; set; } = new ExchAdvancePropertiesPDto();
            public ExchAdvancePropertiesPDto MailSettings { get; set; } = new ExchAdvancePropertiesPDto();
            public List<string> Addresses { get; } = new List<string>();
            public string PrimaryAddress { get; set; }
            public List<string> Members { get; } = new List<string>();
            public Dictionary<string, Dictionary<string, string>> Lists { get; } = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            public ExchangeMailboxForwardingPDto Forwarding { get; set; }
            public LitigationHoldSettingsPDto LitigationHold { get; set; } = new LitigationHoldSettingsPDto { LitigationHoldEnabled = false };
            public ExchangeMailboxOutOfOfficePDto AutoReply { get; set; }
            public ExchangeArchiveMailboxPDto Archive { get; set; }
            public MailboxActiveSyncSettingsPDto ActiveSync { get; set; }
            public ResourceMailboxPropertiesPDto BookingPolicy { get; set; } = new ResourceMailboxPropertiesPDto { AutomateProcessing = "AutoAccept", BookingWindowInDays = 180, MaximumDurationInMinutes = 1440, AllBookInPolicy = true };
            public string Password { get; set; }
            public bool IsDisabled { get; set; }

            /// <summary>
            /// The recipients of one of its lists ("SendOnBehalf", "AcceptedSenders", "FullAccess"…).
            /// </summary>
            public Dictionary<string, string> List(string name)
            {
                Dictionary<string, string> list;
                if (!Lists.TryGetValue(name, out list))
                    Lists[name] = list = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                return list;
            }
        }

        private readonly Dictionary<string, Organization> _organizations = new Dictionary<string, Organization>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Recipient> _recipients = new Dictionary<string, Recipient>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _activeSyncPolicies = new List<string> { "Default" };

        #endregion

        /// <summary>
        /// The organization of that name, or null.
        /// </summary>
        public Organization OrganizationOf(string organizationName)
        {
            lock (_recipients)
            {
                Organization organization;
                return _organizations.TryGetValue(organizationName ?? "", out organization) ? organization : null;
            }
        }

        /// <summary>
        /// The recipient of that identity (user principal name, list or contact address, folder path) or
        /// address, or null.
        /// </summary>
        public Recipient RecipientOf(string identity)
        {
            lock (_recipients)
                return Find(identity);
        }

        #region Organizations and accepted domains

        public StatusPDto CheckConnectivity(ExchangeSettingsPDto settings)
        {
            Admit(settings);
            return string.IsNullOrEmpty(settings.DomainController) ? Status(false, "No domain controller given") : Status(true, "Connected to " + settings.HostName);
        }

        public StatusPDto CreateVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            lock (_recipients)
            {
                if (string.IsNullOrEmpty(orgInfo.OrganizationName))
                    return Status(false, "The organization name is empty");
                if (_organizations.ContainsKey(orgInfo.OrganizationName))
                    return Status(false, "The organization " + orgInfo.OrganizationName + " already exists");
                if (!string.IsNullOrEmpty(orgInfo.MailDomainName) && DomainOwner(orgInfo.MailDomainName) != null)
                    return Status(false, "The domain " + orgInfo.MailDomainName + " is accepted by another organization");
                var organization = new Organization { Info = orgInfo };
                if (!string.IsNullOrEmpty(orgInfo.MailDomainName))
                    organization.Domains.Add(orgInfo.MailDomainName);
                _organizations[orgInfo.OrganizationName] = organization;
                return Status(true, "Organization created");
            }
        }

        public StatusPDto CheckVirtualOrganizationExists(ExchangeOrganizationPDto orgInfo) =>
            OrganizationOf(orgInfo.OrganizationName) != null ? Status(true, "The organization exists") : Status(false, "No organization " + orgInfo.OrganizationName);

        public StatusPDto DeleteVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            lock (_recipients)
            {
                if (!_organizations.Remove(orgInfo.OrganizationName ?? ""))
                    return Status(false, "No organization " + orgInfo.OrganizationName);
                foreach (var key in _recipients.Where(r => string.Equals(r.Value.OrganizationName, orgInfo.OrganizationName, StringComparison.OrdinalIgnoreCase)).Select(r => r.Key).ToList())
                    _recipients.Remove(key);
                return Status(true, "Organization deleted");
            }
        }

        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            lock (_recipients)
            {
                var owner = DomainOwner(domainInfo.MailDomainName);
                return owner != null && (string.IsNullOrEmpty(domainInfo.OrganizationName) || string.Equals(owner.Info.OrganizationName, domainInfo.OrganizationName, StringComparison.OrdinalIgnoreCase))
                    ? Status(true, "The domain is accepted") : Status(false, "No accepted domain " + domainInfo.MailDomainName);
            }
        }

        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            lock (_recipients)
            {
                var organization = OrganizationOf(domainInfo.OrganizationName);
                if (organization == null) return Status(false, "No organization " + domainInfo.OrganizationName);
                if (DomainOwner(domainInfo.MailDomainName) != null) return Status(false, "The domain " + domainInfo.MailDomainName + " is already accepted");
                if (domainInfo.IsDefault) organization.Domains.Insert(0, domainInfo.MailDomainName);
                else organization.Domains.Add(domainInfo.MailDomainName);
                return Status(true, "Domain accepted");
            }
        }

        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            lock (_recipients)
            {
                var organization = OrganizationOf(domainInfo.OrganizationName);
                return organization != null && organization.Domains.RemoveAll(d => string.Equals(d, domainInfo.MailDomainName, StringComparison.OrdinalIgnoreCase)) > 0
                    ? Status(true, "Domain removed") : Status(false, "No accepted domain " + domainInfo.MailDomainName);
            }
        }

        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto settings)
        {
            lock (_recipients)
                return new ActiveSyncPolicyListPDto { Policies = _activeSyncPolicies.ToList(), DefaultPolicy = _activeSyncPolicies.First() };
        }

        public ExchangeSyncMailboxesListPDto GetMalboxesForSync(ExchangeOrganizationPDto orgInfo)
        {
            lock (_recipients)
                return new ExchangeSyncMailboxesListPDto { Mailboxes = Of(orgInfo.OrganizationName, "mailbox").Select(r => r.Mailbox).ToList() };
        }

        #endregion

        #region Mailboxes

        public MailboxStatusPDto CreateUser(ExchangeMailboxSettingsPDto mailboxInfo) => Make(mailboxInfo);

        public MailboxStatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mailboxInfo) => Make(mailboxInfo);

        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo) => Remove(mailboxInfo.UserPrincipalName);

        public ExchangeMailboxDetailsPDto DisableMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            var status = Change(mailboxInfo.UserPrincipalName, r => r.IsDisabled = true);
            return new ExchangeMailboxDetailsPDto { IsSucceed = status.IsSucceed, StatusCode = status.StatusCode, StatusMessage = status.StatusMessage, UserPrincipalName = mailboxInfo.UserPrincipalName, IsDisabled = status.IsSucceed };
        }

        public StatusPDto EnableMailbox(ExchangeMailboxSettingsPDto mailboxInfo) => Change(mailboxInfo.UserPrincipalName, r => r.IsDisabled = false);

        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto password) => Change(password.UserPrincipalName, r => r.Password = password.Password);

        public ExchGeneralPropertiesPDto GetUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo) => Read(mailboxInfo.UserPrincipalName, r => r.General);

        public StatusPDto UpdateUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto properties) =>
            Change(mailboxInfo.UserPrincipalName, r => { r.General = properties; r.Mailbox.DisplayName = properties.DisplayName ?? r.Mailbox.DisplayName; });

        public ExchAdvancePropertiesPDto GetUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo) => Read(mailboxInfo.UserPrincipalName, r => r.Advanced);

        public StatusPDto UpdateUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto properties) =>
            Change(mailboxInfo.UserPrincipalName, r => r.Advanced = properties);

        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo) =>
            Read(mailboxInfo.UserPrincipalName, r => new ExchangeMailboxStatsPDto
            {
                Database = r.Advanced.MailboxDatabase,
                StorageLimitStatus = r.Advanced.MailboxSize > 0 ? "BelowLimit" : "NoChecking"
            });

        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo) => Addresses(mailboxInfo.UserPrincipalName);

        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => AddAddress(mailboxInfo.UserPrincipalName, mailboxInfo.EmailAddress);

        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => RemoveAddress(mailboxInfo.UserPrincipalName, mailboxInfo.EmailAddress);

        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo) => SetPrimary(mailboxInfo.UserPrincipalName, mailboxInfo.EmailAddress);

        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto m) => ListOf(m.UserPrincipalName, "SendOnBehalf");
        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "SendOnBehalf", toUsers.Recipients);
        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "SendOnBehalf", toUsers.Recipients);
        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto m) => ListOf(m.UserPrincipalName, "AcceptedSenders");
        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "AcceptedSenders", toUsers.Recipients);
        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "AcceptedSenders", toUsers.Recipients);
        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto m) => ListOf(m.UserPrincipalName, "RejectedSenders");
        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "RejectedSenders", toUsers.Recipients);
        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "RejectedSenders", toUsers.Recipients);
        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto m) => new ExchangePermissionUserListPDto { Users = ListOf(m.UserPrincipalName, "FullAccess").Recipients };
        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto m, ExchangePermissionUserListPDto users) => AddTo(m.UserPrincipalName, "FullAccess", users.Users);
        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto users) => RemoveFrom(m.UserPrincipalName, "FullAccess", users.Recipients);
        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto m) => new ExchangePermissionUserListPDto { Users = ListOf(m.UserPrincipalName, "SendAs").Recipients };
        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto users) => AddTo(m.UserPrincipalName, "SendAs", users.Recipients);
        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto users) => RemoveFrom(m.UserPrincipalName, "SendAs", users.Recipients);

        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto m) =>
            Read(m.UserPrincipalName, r => r.Forwarding ?? new ExchangeMailboxForwardingPDto { UserPrincipalName = m.UserPrincipalName });

        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwarding) => Change(forwarding.UserPrincipalName, r => r.Forwarding = forwarding);

        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto m) => Read(m.UserPrincipalName, r => r.LitigationHold);

        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto m, LitigationHoldSettingsPDto settings) => Change(m.UserPrincipalName, r => r.LitigationHold = settings);

        public ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(ExchangeMailboxSettingsPDto m) =>
            Read(m.UserPrincipalName, r => r.AutoReply ?? new ExchangeMailboxOutOfOfficePDto { UserPrincipalName = m.UserPrincipalName, AutoReplyState = "Disabled" });

        public StatusPDto SetMailboxAutoReplyConfiguration(ExchangeMailboxOutOfOfficePDto autoReply) => Change(autoReply.UserPrincipalName, r => r.AutoReply = autoReply);

        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto m) =>
            Change(m.UserPrincipalName, r => r.Archive = new ExchangeArchiveMailboxPDto
            {
                UserPrincipalName = m.UserPrincipalName, ArchiveName = string.IsNullOrEmpty(m.ArchiveName) ? "In-Place Archive - " + r.Mailbox.DisplayName : m.ArchiveName, ArchiveDatabase = m.AdvancedProperties?.MailboxDatabase,
                ArchiveQuota = m.AdvancedProperties?.ProhibitSend ?? 0, ArchiveWarningQuota = m.AdvancedProperties?.WarnAt ?? 0, IsEnabled = true
            });

        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto m, bool isEnabled) =>
            Archived(m.UserPrincipalName, a => a.IsEnabled = isEnabled);

        public StatusPDto UpdateArchiveMailboxQuota(ExchangeArchiveMailboxPDto archive) =>
            Archived(archive.UserPrincipalName, a => { a.ArchiveQuota = archive.ArchiveQuota; a.ArchiveWarningQuota = archive.ArchiveWarningQuota; });

        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto m) =>
            Read(m.UserPrincipalName, r => new ExchangeArchiveMailboxListPDto { ArchiveMailboxes = r.Archive == null ? new List<ExchangeArchiveMailboxPDto>() : new List<ExchangeArchiveMailboxPDto> { r.Archive } });

        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto m) =>
            Read(m.UserPrincipalName, r => new MailboxActiveSyncSettingsListPDto { Settings = new List<MailboxActiveSyncSettingsPDto> { r.ActiveSync } });

        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto settings)
        {
            lock (_recipients)
            {
                if (!string.IsNullOrEmpty(settings.ActiveSyncPolicy) && !_activeSyncPolicies.Contains(settings.ActiveSyncPolicy, StringComparer.OrdinalIgnoreCase))
                    return Status(false, "No ActiveSync policy " + settings.ActiveSyncPolicy);
                return Change(settings.UserPrincipalName, r => r.ActiveSync = settings);
            }
        }

        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto m)
        {
            lock (_recipients)
            {
                var mailbox = Find(m.UserPrincipalName);
                if (mailbox == null) return null;
                return Recipients(_recipients.Values.Where(r => r.Kind == "list" && r.Members.Any(a => mailbox.Addresses.Contains(a, StringComparer.OrdinalIgnoreCase) || string.Equals(a, mailbox.Identity, StringComparison.OrdinalIgnoreCase))));
            }
        }

        public ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(ExchangeSettingsPDto settings, ExchangeRecipientListPDto users)
        {
            lock (_recipients)
            {
                var list = users.Recipients ?? new Dictionary<string, string>();
                return new ExchangeBulkUserListPDto
                {
                    Users = list.Select(u => new ExchangeMailboxSettingsPDto { UserPrincipalName = u.Key, DisplayName = u.Value }).ToList(),
                    StatusMessages = list.Select(u => Find(u.Key) != null ? "The address " + u.Key + " is already used" : DomainOwner(DomainOf(u.Key)) == null ? "No accepted domain " + DomainOf(u.Key) : "").ToList()
                };
            }
        }

        public ExchangeBulkUserListPDto CreateUsersInBulk(ExchangeBulkUserListPDto bulkUsers, ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto generalProperties, string organizationalUnit)
        {
            var messages = new List<string>();
            foreach (var user in bulkUsers.Users ?? new List<ExchangeMailboxSettingsPDto>())
            {
                user.OrganizationName = user.OrganizationName ?? mailboxInfo.OrganizationName;
                user.OrganizationalUnit = user.OrganizationalUnit ?? organizationalUnit;
                user.AdvancedProperties = user.AdvancedProperties ?? mailboxInfo.AdvancedProperties;
                user.MailboxType = user.MailboxType ?? mailboxInfo.MailboxType;
                var made = Make(user);
                messages.Add(made.IsSucceed ? "" : made.StatusMessage);
            }
            bulkUsers.StatusMessages = messages;
            return bulkUsers;
        }

        #endregion

        #region Resource mailboxes

        public ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto orgInfo)
        {
            lock (_recipients)
                return new ResourceMailboxListPDto { Mailboxes = Of(orgInfo.OrganizationName, "mailbox").Where(r => IsResource(r.Mailbox.MailboxType)).Select(r => r.Mailbox).ToList() };
        }

        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto m) => new ResourceDelegateListPDto { Delegates = ListOf(m.UserPrincipalName, "Delegates")?.Recipients };
        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "Delegates", toUsers.Recipients);
        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "Delegates", toUsers.Recipients);
        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto m) => new PolicyUserListPDto { Users = ListOf(m.UserPrincipalName, "BookInPolicy")?.Recipients };
        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "BookInPolicy", toUsers.Recipients);
        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "BookInPolicy", toUsers.Recipients);
        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto m) => new PolicyUserListPDto { Users = ListOf(m.UserPrincipalName, "RequestInPolicy")?.Recipients };
        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "RequestInPolicy", toUsers.Recipients);
        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "RequestInPolicy", toUsers.Recipients);
        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto m) => new PolicyUserListPDto { Users = ListOf(m.UserPrincipalName, "RequestOutOfPolicy")?.Recipients };
        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => AddTo(m.UserPrincipalName, "RequestOutOfPolicy", toUsers.Recipients);
        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto m, ExchangeRecipientListPDto toUsers) => RemoveFrom(m.UserPrincipalName, "RequestOutOfPolicy", toUsers.Recipients);

        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto m) => Read(m.UserPrincipalName, r => r.BookingPolicy);

        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto m, ResourceMailboxPropertiesPDto properties) =>
            Change(m.UserPrincipalName, r => r.BookingPolicy = properties);

        #endregion

        #region Distribution lists

        public StatusPDto CreateList(ExchangeGroupSettingPDto group)
        {
            lock (_recipients)
            {
                var refused = Refusal(group.OrganizationName, group.PrimarySmtpAddress);
                if (refused != null) return refused;
                var list = new Recipient { Kind = "list", Identity = group.PrimarySmtpAddress, OrganizationName = group.OrganizationName, Group = group, PrimaryAddress = group.PrimarySmtpAddress };
                list.Addresses.Add(group.PrimarySmtpAddress);
                list.General.DisplayName = group.DisplayName;
                list.Advanced.ManagedBy = group.ManagedBy;
                _recipients[list.Identity] = list;
                return Status(true, "List created");
            }
        }

        public StatusPDto RemoveList(ExchangeGroupSettingPDto group) => Remove(group.PrimarySmtpAddress);

        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto group)
        {
            lock (_recipients)
                return new ExchangeDistributionGroupListPDto { Groups = Of(group.OrganizationName, "list").Select(r => r.Group).ToList() };
        }

        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto group) => AddMembers(group.PrimarySmtpAddress, new[] { group.Member });

        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto group) => Change(group.PrimarySmtpAddress, r => r.Members.RemoveAll(m => string.Equals(m, group.Member, StringComparison.OrdinalIgnoreCase)));

        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto group, MemberListPDto members) => AddMembers(group.PrimarySmtpAddress, members.Members ?? new List<string>());

        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto group, MemberListPDto members) =>
            Change(group.PrimarySmtpAddress, r => r.Members.RemoveAll(m => (members.Members ?? new List<string>()).Contains(m, StringComparer.OrdinalIgnoreCase)));

        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto group) => Read(group.PrimarySmtpAddress, r => new MemberListPDto { Members = r.Members.ToList() });

        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto m)
        {
            lock (_recipients)
            {
                var list = Find(m.EmailAddress);
                return list != null && list.Members.Contains(m.UserPrincipalName, StringComparer.OrdinalIgnoreCase) ? Status(true, "Member") : Status(false, "Not a member");
            }
        }

        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto group) => Read(group.PrimarySmtpAddress, r => r.Advanced);
        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto group, ExchAdvancePropertiesPDto properties) => Change(group.PrimarySmtpAddress, r => r.Advanced = properties);
        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto group) => Change(group.PrimarySmtpAddress, r => r.Group.ManagedBy = group.ManagedBy);
        public MemberListPDto GetListAdministrators(ExchangeGroupSettingPDto group) => Read(group.PrimarySmtpAddress, r => new MemberListPDto { Members = r.List("Administrators").Keys.ToList() });
        public StatusPDto AddListAdministrators(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => AddTo(group.PrimarySmtpAddress, "Administrators", toUsers.Recipients);
        public StatusPDto RemoveListAdministrators(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => RemoveFrom(group.PrimarySmtpAddress, "Administrators", toUsers.Recipients);
        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto group) => Addresses(group.PrimarySmtpAddress);
        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto group) => AddAddress(group.PrimarySmtpAddress, group.EmailAddress);
        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto group) => RemoveAddress(group.PrimarySmtpAddress, group.EmailAddress);
        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto group) => SetPrimary(group.PrimarySmtpAddress, group.EmailAddress);
        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto group) => ListOf(group.PrimarySmtpAddress, "AcceptedSenders");
        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => AddTo(group.PrimarySmtpAddress, "AcceptedSenders", toUsers.Recipients);
        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => RemoveFrom(group.PrimarySmtpAddress, "AcceptedSenders", toUsers.Recipients);
        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto group) => ListOf(group.PrimarySmtpAddress, "RejectedSenders");
        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => AddTo(group.PrimarySmtpAddress, "RejectedSenders", toUsers.Recipients);
        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => RemoveFrom(group.PrimarySmtpAddress, "RejectedSenders", toUsers.Recipients);
        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto group) => ListOf(group.PrimarySmtpAddress, "SendOnBehalf");
        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => AddTo(group.PrimarySmtpAddress, "SendOnBehalf", toUsers.Recipients);
        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto toUsers) => RemoveFrom(group.PrimarySmtpAddress, "SendOnBehalf", toUsers.Recipients);
        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto group) => new ExchangePermissionUserListPDto { Users = ListOf(group.PrimarySmtpAddress, "SendAs")?.Recipients };
        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto users) => AddTo(group.PrimarySmtpAddress, "SendAs", users.Recipients);
        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto group, ExchangeRecipientListPDto users) => RemoveFrom(group.PrimarySmtpAddress, "SendAs", users.Recipients);

        #endregion

        #region Mail contacts

        public ExchGeneralPropertiesPDto CreateContact(ExchangeContactSettingPDto contact)
        {
            lock (_recipients)
            {
                contact.PrimarySmtpAddress = string.IsNullOrEmpty(contact.PrimarySmtpAddress) ? contact.ExternalEmailAddress : contact.PrimarySmtpAddress;
                if (string.IsNullOrEmpty(contact.PrimarySmtpAddress) || OrganizationOf(contact.OrganizationName) == null || Find(contact.PrimarySmtpAddress) != null)
                    return null;
                var made = new Recipient { Kind = "contact", Identity = contact.PrimarySmtpAddress, OrganizationName = contact.OrganizationName, Contact = contact, PrimaryAddress = contact.PrimarySmtpAddress };
                made.Addresses.Add(contact.PrimarySmtpAddress);
                made.General = new ExchGeneralPropertiesPDto { DisplayName = contact.DisplayName, EmailAddress = contact.ExternalEmailAddress };
                _recipients[made.Identity] = made;
                return made.General;
            }
        }

        public StatusPDto DeleteContact(ExchangeContactSettingPDto contact) => Remove(contact.PrimarySmtpAddress);
        public StatusPDto DisableContact(ExchangeContactSettingPDto contact) => Change(contact.PrimarySmtpAddress, r => r.IsDisabled = true);
        public StatusPDto EnableContact(ExchangeContactSettingPDto contact) => Change(contact.PrimarySmtpAddress, r => r.IsDisabled = false);
        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contact) => Read(contact.PrimarySmtpAddress, r => r.Advanced);
        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contact, ExchAdvancePropertiesPDto properties) => Change(contact.PrimarySmtpAddress, r => r.Advanced = properties);
        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contact) => Read(contact.PrimarySmtpAddress, r => r.General);
        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contact, ExchGeneralPropertiesPDto properties) => Change(contact.PrimarySmtpAddress, r => r.General = properties);
        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contact) => ListOf(contact.PrimarySmtpAddress, "AcceptedSenders");
        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contact, ExchangeRecipientListPDto senders) => AddTo(contact.PrimarySmtpAddress, "AcceptedSenders", senders.Recipients);
        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contact, ExchangeRecipientListPDto senders) => RemoveFrom(contact.PrimarySmtpAddress, "AcceptedSenders", senders.Recipients);
        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contact) => ListOf(contact.PrimarySmtpAddress, "RejectedSenders");
        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contact, ExchangeRecipientListPDto senders) => AddTo(contact.PrimarySmtpAddress, "RejectedSenders", senders.Recipients);
        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contact, ExchangeRecipientListPDto senders) => RemoveFrom(contact.PrimarySmtpAddress, "RejectedSenders", senders.Recipients);
        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contact) => Addresses(contact.PrimarySmtpAddress);
        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contact) => AddAddress(contact.PrimarySmtpAddress, contact.EmailAddress);
        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contact) => RemoveAddress(contact.PrimarySmtpAddress, contact.EmailAddress);
        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contact) => SetPrimary(contact.PrimarySmtpAddress, contact.EmailAddress);

        public ExchangeContactsListPDto GetContacts(ExchangeContactSettingPDto contact)
        {
            lock (_recipients)
                return new ExchangeContactsListPDto { Contacts = Of(contact.OrganizationName, "contact").Select(r => r.Contact).ToList() };
        }

        #endregion

        #region Public folders

        public StatusPDto CreatePublicFolder(ExchangePFSettingPDto folder)
        {
            lock (_recipients)
            {
                if (OrganizationOf(folder.OrganizationName) == null) return Status(false, "No organization " + folder.OrganizationName);
                var parent = string.IsNullOrEmpty(folder.ParentPath) ? "\\" + folder.OrganizationName : folder.ParentPath;
                if (parent != "\\" + folder.OrganizationName && Find(parent)?.Kind != "folder") return Status(false, "No public folder " + parent);
                var path = parent + "\\" + folder.Name;
                if (string.IsNullOrEmpty(folder.Name) || _recipients.ContainsKey(path)) return Status(false, "The public folder " + path + " already exists");
                folder.Path = path;
                var made = new Recipient
                {
                    Kind = "folder", Identity = path, OrganizationName = folder.OrganizationName,
                    Folder = new ExchangePublicFolderPDto { Path = path, Name = folder.Name, FolderType = folder.FolderType ?? "IPF.Note" }
                };
                _recipients[path] = made;
                return Status(true, "Public folder created");
            }
        }

        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto folder) => CreatePublicFolder(folder);

        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto folder)
        {
            lock (_recipients)
            {
                if (Find(folder.Path)?.Kind != "folder") return Status(false, "No public folder " + folder.Path);
                foreach (var key in _recipients.Keys.Where(k => string.Equals(k, folder.Path, StringComparison.OrdinalIgnoreCase) || k.StartsWith(folder.Path + "\\", StringComparison.OrdinalIgnoreCase)).ToList())
                    _recipients.Remove(key);
                return Status(true, "Public folder deleted");
            }
        }

        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto folder) => new ExchangePFUsersListPDto { Users = ListOf(folder.Path, "ClientPermissions")?.Recipients };
        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto folder) => Change(folder.Path, r => r.List("ClientPermissions")[folder.UserName] = folder.AccessRights);
        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto folder) => Change(folder.Path, r => r.List("ClientPermissions")[folder.UserName] = folder.AccessRights);
        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto folder) => Change(folder.Path, r => r.List("ClientPermissions").Remove(folder.UserName ?? ""));

        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto folder)
        {
            lock (_recipients)
            {
                var found = Find(folder.Path);
                if (found?.Kind != "folder") return Status(false, "No public folder " + folder.Path);
                if (found.Folder.IsMailEnabled) return Status(false, "The public folder already takes mail");
                if (string.IsNullOrEmpty(folder.EmailAddress) || Find(folder.EmailAddress) != null) return Status(false, "The address " + folder.EmailAddress + " is already used");
                found.Folder.IsMailEnabled = true;
                found.Folder.EmailAddress = found.PrimaryAddress = folder.EmailAddress;
                found.Addresses.Add(folder.EmailAddress);
                return Status(true, "Mail enabled");
            }
        }

        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto folder) =>
            Change(folder.Path, r => { r.Folder.IsMailEnabled = false; r.Folder.EmailAddress = r.PrimaryAddress = null; r.Addresses.Clear(); });

        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto folder) => Read(folder.Path, r => new EmailAddressPDto { EmailAddress = r.PrimaryAddress });
        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto folder) => Read(folder.Path, r => r.Folder);

        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto folder)
        {
            lock (_recipients)
                return new ExchangePublicFoldersListPDto { PublicFolders = Of(folder.OrganizationName, "folder").Select(r => r.Folder).ToList() };
        }

        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto folder) => Read(folder.Path, r => r.Advanced);
        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto folder, ExchAdvancePropertiesPDto properties) => Change(folder.Path, r => { r.Advanced = properties; r.Folder.Size = properties.MailboxSize; });
        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto folder) => Read(folder.Path, r => r.MailSettings);
        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto folder, ExchAdvancePropertiesPDto properties) => Change(folder.Path, r => r.MailSettings = properties);
        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto folder) => Addresses(folder.Path);
        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto folder) => AddAddress(folder.Path, folder.EmailAddress);
        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto folder) => RemoveAddress(folder.Path, folder.EmailAddress);
        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto folder) => SetPrimary(folder.Path, folder.EmailAddress);
        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto folder) => ListOf(folder.Path, "AcceptedSenders");
        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto folder, ExchangeRecipientListPDto toUsers) => AddTo(folder.Path, "AcceptedSenders", toUsers.Recipients);
        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto folder, ExchangeRecipientListPDto toUsers) => RemoveFrom(folder.Path, "AcceptedSenders", toUsers.Recipients);
        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto folder) => ListOf(folder.Path, "RejectedSenders");
        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto folder, ExchangeRecipientListPDto toUsers) => AddTo(folder.Path, "RejectedSenders", toUsers.Recipients);
        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto folder, ExchangeRecipientListPDto toUsers) => RemoveFrom(folder.Path, "RejectedSenders", toUsers.Recipients);

        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto folder) =>
            Read(folder.Path, r => new PfForwardingListPDto { ForwardingAddress = r.Forwarding?.ForwardingAddress, DeliverToMailboxAndForward = r.Forwarding?.DeliverToMailboxAndForward ?? false });

        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto folder, ExchangeMailboxForwardingPDto forwarding) => Change(folder.Path, r => r.Forwarding = forwarding);

        #endregion

        #region Helpers

        private MailboxStatusPDto Make(ExchangeMailboxSettingsPDto mailbox)
        {
            lock (_recipients)
            {
                mailbox.PrimarySmtpAddress = string.IsNullOrEmpty(mailbox.PrimarySmtpAddress) ? mailbox.UserPrincipalName : mailbox.PrimarySmtpAddress;
                var refused = Refusal(mailbox.OrganizationName, mailbox.UserPrincipalName) ?? (mailbox.PrimarySmtpAddress != mailbox.UserPrincipalName ? Refusal(mailbox.OrganizationName, mailbox.PrimarySmtpAddress) : null);
                if (refused != null)
                    return new MailboxStatusPDto { IsSucceed = false, StatusCode = ResponseStatus.Error, StatusMessage = refused.StatusMessage };
                var made = new Recipient
                {
                    Kind = "mailbox", Identity = mailbox.UserPrincipalName, OrganizationName = mailbox.OrganizationName, Mailbox = mailbox, PrimaryAddress = mailbox.PrimarySmtpAddress,
                    Password = mailbox.Password, IsDisabled = mailbox.IsDisabled,
                    General = mailbox.GeneralProperties ?? new ExchGeneralPropertiesPDto { DisplayName = mailbox.DisplayName },
                    Advanced = mailbox.AdvancedProperties ?? new ExchAdvancePropertiesPDto(),
                    ActiveSync = new MailboxActiveSyncSettingsPDto { UserPrincipalName = mailbox.UserPrincipalName, ActiveSyncEnabled = mailbox.ActiveSync, ActiveSyncPolicy = mailbox.ActiveSyncPolicy ?? _activeSyncPolicies.First() }
                };
                made.Addresses.Add(mailbox.PrimarySmtpAddress);
                mailbox.Password = null;
                mailbox.SamAccountName = string.IsNullOrEmpty(mailbox.SamAccountName) ? mailbox.UserPrincipalName.Split('@')[0] : mailbox.SamAccountName;
                _recipients[made.Identity] = made;
                return new MailboxStatusPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, StatusMessage = "Mailbox created", Guid = System.Guid.NewGuid().ToString(), SamAccountName = mailbox.SamAccountName, PrimarySmtpAddress = mailbox.PrimarySmtpAddress };
            }
        }

        /// <summary>
        /// Why an address can't be given to a new recipient of the organization: no such organization,
        /// a domain it doesn't accept, or an address another recipient holds.
        /// </summary>
        private StatusPDto Refusal(string organizationName, string address)
        {
            var organization = OrganizationOf(organizationName);
            if (organization == null) return Status(false, "No organization " + organizationName);
            if (!organization.Domains.Contains(DomainOf(address), StringComparer.OrdinalIgnoreCase)) return Status(false, "The organization does not accept the domain of " + address);
            if (Find(address) != null) return Status(false, "The address " + address + " is already used");
            return null;
        }

        private Organization DomainOwner(string domain) =>
            _organizations.Values.FirstOrDefault(o => o.Domains.Contains(domain ?? "", StringComparer.OrdinalIgnoreCase));

        private static string DomainOf(string address)
        {
            var at = (address ?? "").IndexOf('@');
            return at < 0 ? "" : address.Substring(at + 1);
        }

        private static bool IsResource(string mailboxType) =>
            string.Equals(mailboxType, "Room", StringComparison.OrdinalIgnoreCase) || string.Equals(mailboxType, "Equipment", StringComparison.OrdinalIgnoreCase);

        private Recipient Find(string identity)
        {
            if (string.IsNullOrEmpty(identity)) return null;
            Recipient found;
            if (_recipients.TryGetValue(identity, out found)) return found;
            return _recipients.Values.FirstOrDefault(r => r.Addresses.Contains(identity, StringComparer.OrdinalIgnoreCase));
        }

        private IEnumerable<Recipient> Of(string organizationName, string kind) =>
            _recipients.Values.Where(r => r.Kind == kind && string.Equals(r.OrganizationName, organizationName, StringComparison.OrdinalIgnoreCase)).OrderBy(r => r.Identity).ToList();

        private T Read<T>(string identity, Func<Recipient, T> read) where T : class
        {
            lock (_recipients)
            {
                var found = Find(identity);
                return found == null ? null : read(found);
            }
        }

        private StatusPDto Change(string identity, Action<Recipient> change)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No recipient " + identity);
                change(found);
                return Status(true, "Changed");
            }
        }

        private StatusPDto Remove(string identity)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No recipient " + identity);
                _recipients.Remove(found.Identity);
                foreach (var other in _recipients.Values)
                {
                    other.Members.RemoveAll(m => found.Addresses.Contains(m, StringComparer.OrdinalIgnoreCase) || string.Equals(m, found.Identity, StringComparison.OrdinalIgnoreCase));
                    foreach (var list in other.Lists.Values)
                        foreach (var address in found.Addresses.Concat(new[] { found.Identity }))
                            list.Remove(address);
                }
                return Status(true, "Deleted");
            }
        }

        private StatusPDto Archived(string identity, Action<ExchangeArchiveMailboxPDto> change)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found?.Archive == null) return Status(false, "No archive of " + identity);
                change(found.Archive);
                return Status(true, "Changed");
            }
        }

        private EmailAddressListPDto Addresses(string identity) =>
            Read(identity, r => new EmailAddressListPDto { EmailAddresses = r.Addresses.ToList(), PrimaryEmailAddress = r.PrimaryAddress });

        private StatusPDto AddAddress(string identity, string address)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No recipient " + identity);
                var refused = Refusal(found.OrganizationName, address);
                if (refused != null) return refused;
                found.Addresses.Add(address);
                return Status(true, "Address added");
            }
        }

        private StatusPDto RemoveAddress(string identity, string address)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found == null) return Status(false, "No recipient " + identity);
                if (string.Equals(found.PrimaryAddress, address, StringComparison.OrdinalIgnoreCase)) return Status(false, "The primary address can't be removed");
                return found.Addresses.RemoveAll(a => string.Equals(a, address, StringComparison.OrdinalIgnoreCase)) > 0 ? Status(true, "Address removed") : Status(false, "No address " + address);
            }
        }

        private StatusPDto SetPrimary(string identity, string address)
        {
            lock (_recipients)
            {
                var found = Find(identity);
                if (found == null || !found.Addresses.Contains(address ?? "", StringComparer.OrdinalIgnoreCase)) return Status(false, "No address " + address + " of " + identity);
                found.PrimaryAddress = address;
                return Status(true, "Primary address set");
            }
        }

        private ExchangeRecipientListPDto ListOf(string identity, string name) =>
            Read(identity, r => new ExchangeRecipientListPDto { Recipients = new Dictionary<string, string>(r.List(name), StringComparer.OrdinalIgnoreCase) });

        private StatusPDto AddTo(string identity, string name, Dictionary<string, string> recipients) =>
            Change(identity, r =>
            {
                foreach (var recipient in recipients ?? new Dictionary<string, string>())
                    r.List(name)[recipient.Key] = recipient.Value;
            });

        private StatusPDto RemoveFrom(string identity, string name, Dictionary<string, string> recipients) =>
            Change(identity, r =>
            {
                foreach (var recipient in recipients ?? new Dictionary<string, string>())
                    r.List(name).Remove(recipient.Key);
            });

        /// <summary>
        /// Adds recipients of the list's organization to it; an address no recipient holds is refused.
        /// </summary>
        private StatusPDto AddMembers(string identity, IEnumerable<string> members)
        {
            lock (_recipients)
            {
                var unknown = members.FirstOrDefault(m => Find(m) == null);
                if (unknown != null) return Status(false, "No recipient " + unknown);
                return Change(identity, r =>
                {
                    foreach (var member in members.Where(m => !r.Members.Contains(m, StringComparer.OrdinalIgnoreCase)))
                        r.Members.Add(member);
                });
            }
        }

        private static ExchangeRecipientListPDto Recipients(IEnumerable<Recipient> recipients) =>
            new ExchangeRecipientListPDto { Recipients = recipients.ToDictionary(r => r.PrimaryAddress ?? r.Identity, r => r.General?.DisplayName ?? r.Identity, StringComparer.OrdinalIgnoreCase) };

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #endregion

        #region Operations no job calls

        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("GetPublicFolderMailboxesEx is not kept by the Exchange stand-in");
        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto) => throw new NotSupportedException("CheckPublicFolderExists is not kept by the Exchange stand-in");
        public StatusPDto ImportOrganizationMailDomain(ExchangeMailDomainPDto domainInfo) => throw new NotSupportedException("ImportOrganizationMailDomain is not kept by the Exchange stand-in");
        public StatusPDto DeleteMailDomainRecipients(ExchangeMailDomainPDto domainInfo) => throw new NotSupportedException("DeleteMailDomainRecipients is not kept by the Exchange stand-in");
        public ExchangeMailboxDetailsPDto GetDisabledMailboxDetails(ExchangeMailboxSettingsPDto mailboxInfo) => throw new NotSupportedException("GetDisabledMailboxDetails is not kept by the Exchange stand-in");
        public ExchangeOrganizationListPDto SyncOrgMailboxDatabase(ExchangeOrganizationListPDto orgLis) => throw new NotSupportedException("SyncOrgMailboxDatabase is not kept by the Exchange stand-in");
        public ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(ExchangeOrganizationPDto orgDetails) => throw new NotSupportedException("GetUserListWithProtocolDetails is not kept by the Exchange stand-in");
        public StatusPDto SetPublicFolderPermissionsForUser(ExchangeMailboxSettingsPDto mbxSettingsPDto) => throw new NotSupportedException("SetPublicFolderPermissionsForUser is not kept by the Exchange stand-in");
        public StatusPDto SetPFPermissionForDomainUsers(ExchangePFSettingPDto pfInfo) => throw new NotSupportedException("SetPFPermissionForDomainUsers is not kept by the Exchange stand-in");
        public StatusPDto AddUsersToJournalDistributionGroup(JournalRulePDto journalRulePDto) => throw new NotSupportedException("AddUsersToJournalDistributionGroup is not kept by the Exchange stand-in");
        public StatusPDto AddUsersInBlockedDomainsRuleDG(ExchangeOrganizationPDto orgPdto) => throw new NotSupportedException("AddUsersInBlockedDomainsRuleDG is not kept by the Exchange stand-in");
        public ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(ExchangeBulkUpdateUserListPDto mailboxInfo) => throw new NotSupportedException("UpdateBulkUserSettings is not kept by the Exchange stand-in");
        public ExchangeRecipientListPDto GetUserListWithAs(ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto) => throw new NotSupportedException("GetUserListWithAs is not kept by the Exchange stand-in");

        #endregion

        #region Asynchronous forms

        public Task<StatusPDto> DeleteContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(DeleteContact(contactInfo));
        public Task<StatusPDto> DisableContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(DisableContact(contactInfo));
        public Task<StatusPDto> EnableContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(EnableContact(contactInfo));
        public Task<StatusPDto> UpdateContactAdvancedSettingsAsync(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateContactAdvancedSettings(contactInfo, oProperties));
        public Task<ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactAdvancedSettings(contactInfo));
        public Task<StatusPDto> UpdateContactGeneralSettingsAsync(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties) => Task.FromResult(UpdateContactGeneralSettings(contactInfo, oProperties));
        public Task<ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactGeneralSettings(contactInfo));
        public Task<StatusPDto> AddContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(AddContactAcceptedSenders(contactInfo, szSenders));
        public Task<StatusPDto> RemoveContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(RemoveContactAcceptedSenders(contactInfo, szSenders));
        public Task<ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetMailContactAcceptedSenders(contactInfo));
        public Task<StatusPDto> AddContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(AddContactRejectedSenders(contactInfo, szSenders));
        public Task<StatusPDto> RemoveContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto szSenders) => Task.FromResult(RemoveContactRejectedSenders(contactInfo, szSenders));
        public Task<ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetMailContactRejectedSenders(contactInfo));
        public Task<ExchangeContactsListPDto> GetContactsAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContacts(contactInfo));
        public Task<EmailAddressListPDto> GetContactEmailAddressesAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(GetContactEmailAddresses(contactInfo));
        public Task<StatusPDto> AddContactEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(AddContactEmailAddress(contactInfo));
        public Task<StatusPDto> RemoveContactEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(RemoveContactEmailAddress(contactInfo));
        public Task<StatusPDto> SetContactPrimaryEmailAddressAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(SetContactPrimaryEmailAddress(contactInfo));
        public Task<MailboxStatusPDto> SetupOrganizationJournalRuleAsync(JournalRulePDto journalRulePDto) => Task.FromResult(SetupOrganizationJournalRule(journalRulePDto));
        public Task<StatusPDto> RemoveOrganizationJournalRuleAsync(JournalRulePDto journalRulePDto) => Task.FromResult(RemoveOrganizationJournalRule(journalRulePDto));
        public Task<StatusPDto> UpdateOrganizationJournalRuleAsync(JournalRulePDto journalRulePDto) => Task.FromResult(UpdateOrganizationJournalRule(journalRulePDto));
        public Task<JournalRulePDto> GetOrganizationJournalRuleAsync(JournalRulePDto journalRulePDto) => Task.FromResult(GetOrganizationJournalRule(journalRulePDto));
        public Task<StatusPDto> AddOrganizationDisclaimerAsync(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Task.FromResult(AddOrganizationDisclaimer(mailDisclaimerPDto));
        public Task<StatusPDto> RemoveOrganizationDisclaimerAsync(OrganizationPDto orgPdto) => Task.FromResult(RemoveOrganizationDisclaimer(orgPdto));
        public Task<StatusPDto> UpdateOrganizationDisclaimerAsync(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Task.FromResult(UpdateOrganizationDisclaimer(mailDisclaimerPDto));
        public Task<ExchangeMailDisclaimerListPDto> GetOrganizationDisclaimerAsync(OrganizationPDto orgPdto) => Task.FromResult(GetOrganizationDisclaimer(orgPdto));
        public Task<StatusPDto> EnableDisableOrganizationDisclaimerAsync(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Task.FromResult(EnableDisableOrganizationDisclaimer(mailDisclaimerPDto));
        public Task<StatusPDto> AddOrganizationBlockedDomainsRuleAsync(BlockedDomainsRulePDto blockedDomainsRulePDto) => Task.FromResult(AddOrganizationBlockedDomainsRule(blockedDomainsRulePDto));
        public Task<StatusPDto> RemoveOrganizationBlockedDomainsRuleAsync(BlockedDomainsRulePDto blockedDomainsRulePDto) => Task.FromResult(RemoveOrganizationBlockedDomainsRule(blockedDomainsRulePDto));
        public Task<StatusPDto> UpdateOrganizationBlockedDomainsRuleAsync(BlockedDomainsRulePDto blockedDomainsRulePDto) => Task.FromResult(UpdateOrganizationBlockedDomainsRule(blockedDomainsRulePDto));
        public Task<BlockedDomainsRulePDto> GetOrganizationBlockedDomainsRuleAsync(BlockedDomainsRulePDto blockedDomainsRulePDto) => Task.FromResult(GetOrganizationBlockedDomainsRule(blockedDomainsRulePDto));
        public Task<StatusPDto> EnableDisableOrganizationBlockedDomainsRuleAsync(BlockedDomainsRulePDto blockedDomainsRulePDto) => Task.FromResult(EnableDisableOrganizationBlockedDomainsRule(blockedDomainsRulePDto));
        public Task<StatusPDto> CreatePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(CreatePublicFolder(pfInfo));
        public Task<StatusPDto> CreatePublicFolderExAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(CreatePublicFolderEx(pfInfo));
        public Task<StatusPDto> DeletePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolder(pfInfo));
        public Task<StatusPDto> AddPublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(AddPublicFolderClientPermission(pfInfo));
        public Task<StatusPDto> RemovePublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(RemovePublicFolderClientPermission(pfInfo));
        public Task<StatusPDto> UpdatePublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(UpdatePublicFolderClientPermission(pfInfo));
        public Task<ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderClientPermission(pfInfo));
        public Task<StatusPDto> MailEnablePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(MailEnablePublicFolder(pfInfo));
        public Task<StatusPDto> MailDisablePublicFolderAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(MailDisablePublicFolder(pfInfo));
        public Task<EmailAddressPDto> GetPFEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFEmailAddress(pfInfo));
        public Task<ExchangePublicFolderPDto> GetPFTypeAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFType(pfInfo));
        public Task<ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFoldersQuota(pfInfo));
        public Task<StatusPDto> UpdatePublicFolderSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePublicFolderSettings(pfInfo, oProperties));
        public Task<ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderSettings(pfInfo));
        public Task<StatusPDto> UpdatePublicFolderMailSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePublicFolderMailSettings(pfInfo, oProperties));
        public Task<ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailSettings(pfInfo));
        public Task<EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderEmailAddresses(pfInfo));
        public Task<StatusPDto> AddPublicFolderEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(AddPublicFolderEmailAddress(pfInfo));
        public Task<StatusPDto> DeletePublicFolderEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolderEmailAddress(pfInfo));
        public Task<StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(SetPublicFolderPrimaryEmailAddress(pfInfo));
        public Task<ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderAcceptedSenders(pfInfo));
        public Task<StatusPDto> AddPublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddPublicFolderAcceptedSenders(pfInfo, toUsers));
        public Task<StatusPDto> RemovePublicFolderAcceptedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemovePublicFolderAcceptedSenders(pfInfo, toUsers));
        public Task<ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderRejectedSenders(pfInfo));
        public Task<StatusPDto> AddPublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddPublicFolderRejectedSenders(pfInfo, toUsers));
        public Task<StatusPDto> RemovePublicFolderRejectedSendersAsync(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemovePublicFolderRejectedSenders(pfInfo, toUsers));
        public Task<PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderForwardingAddresses(pfInfo));
        public Task<StatusPDto> UpdatePublicFolderForwardingAddressesAsync(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo) => Task.FromResult(UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo));
        public Task<StatusPDto> CreatePublicFolderMailboxAsync(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy) => Task.FromResult(CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy));
        public Task<StatusPDto> DeletePublicFolderMailboxAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(DeletePublicFolderMailbox(pfInfo));
        public Task<ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPFMailboxSettings(pfInfo));
        public Task<StatusPDto> UpdatePFMailboxSettingsAsync(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdatePFMailboxSettings(pfInfo, oProperties));
        public Task<ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailboxes(pfInfo));
        public Task<ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(GetPublicFolderMailboxesEx(pfInfo));
        public Task<MailboxStatusPDto> CreateResourceMailboxAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(CreateResourceMailbox(mbxSettingsPDto));
        public Task<StatusPDto> CheckPublicFolderExistsAsync(OrganizationalUnitPDto orgUnitPDto) => Task.FromResult(CheckPublicFolderExists(orgUnitPDto));
        public Task<ResourceMailboxListPDto> GetResourceMailboxListAsync(ExchangeOrganizationPDto exgOrgPDto) => Task.FromResult(GetResourceMailboxList(exgOrgPDto));
        public Task<StatusPDto> AddDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers));
        public Task<ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => Task.FromResult(GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto));
        public Task<StatusPDto> RemoveDelegatesForResourceMailboxAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers));
        public Task<StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers));
        public Task<PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto));
        public Task<StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers));
        public Task<StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers));
        public Task<PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto));
        public Task<StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers));
        public Task<StatusPDto> CheckConnectivityAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(CheckConnectivity(exchangeSettingsPDto));
        public Task<DomainControllerListPDto> GetDomainControllersAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetDomainControllers(exchangeSettingsPDto));
        public Task<ExchangeServerListPDto> GetClientAccessServersAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetClientAccessServers(exchangeSettingsPDto));
        public Task<ExchangeServerListPDto> GetExchangeServersAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetExchangeServers(exchangeSettingsPDto));
        public Task<ExchangeServerListPDto> GetMailboxServersAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetMailboxServers(exchangeSettingsPDto));
        public Task<ExchangeServerListPDto> GetPublicFolderServersAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetPublicFolderServers(exchangeSettingsPDto));
        public Task<StatusPDto> CreateVirtualOrganizationAsync(ExchangeOrganizationPDto orgInfo) => Task.FromResult(CreateVirtualOrganization(orgInfo));
        public Task<StatusPDto> DeleteVirtualOrganizationAsync(ExchangeOrganizationPDto orgInfo) => Task.FromResult(DeleteVirtualOrganization(orgInfo));
        public Task<StatusPDto> CheckVirtualOrganizationExistsAsync(ExchangeOrganizationPDto orgInfo) => Task.FromResult(CheckVirtualOrganizationExists(orgInfo));
        public Task<StatusPDto> CheckMailDomainExistsAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(CheckMailDomainExists(domainInfo));
        public Task<StatusPDto> AddOrganizationMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(AddOrganizationMailDomain(domainInfo));
        public Task<StatusPDto> ImportOrganizationMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(ImportOrganizationMailDomain(domainInfo));
        public Task<StatusPDto> DeleteOrganizationMailDomainAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(DeleteOrganizationMailDomain(domainInfo));
        public Task<StatusPDto> DeleteMailDomainRecipientsAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(DeleteMailDomainRecipients(domainInfo));
        public Task<StatusPDto> UpdateMailDomainTypeAsync(ExchangeMailDomainPDto domainInfo) => Task.FromResult(UpdateMailDomainType(domainInfo));
        public Task<ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetAllActiveSyncPoliciesSettings(exchangeSettingsPDto));
        public Task<StatusPDto> UpdateUserActiveSyncSettingsAsync(MailboxActiveSyncSettingsPDto asSettingsPDto) => Task.FromResult(UpdateUserActiveSyncSettings(asSettingsPDto));
        public Task<MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetUserActiveSyncSettings(mbxSettingsPDto));
        public Task<ExchangeDatabaseListPDto> GetMailboxDatabasesAsync(ExchangeSettingsPDto exchangeSettingsPDto) => Task.FromResult(GetMailboxDatabases(exchangeSettingsPDto));
        public Task<MailboxStatusPDto> CreateUserAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(CreateUser(mailboxInfo));
        public Task<StatusPDto> DeleteUserAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(DeleteUser(mailboxInfo));
        public Task<ExchGeneralPropertiesPDto> GetUserGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserGeneralSettings(mailboxInfo));
        public Task<StatusPDto> UpdateUserGeneralSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties) => Task.FromResult(UpdateUserGeneralSettings(mailboxInfo, oProperties));
        public Task<ExchAdvancePropertiesPDto> GetUserAdvSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserAdvSettings(mailboxInfo));
        public Task<StatusPDto> UpdateUserAdvSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateUserAdvSettings(mailboxInfo, oProperties));
        public Task<StatusPDto> CreateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(CreateArchiveMailbox(mailboxInfo));
        public Task<StatusPDto> UpdateArchiveMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled) => Task.FromResult(UpdateArchiveMailbox(mailboxInfo, isEnabled));
        public Task<ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetArchiveMailboxSetting(mailboxInfo));
        public Task<StatusPDto> UpdateArchiveMailboxQuotaAsync(ExchangeArchiveMailboxPDto mailboxInfo) => Task.FromResult(UpdateArchiveMailboxQuota(mailboxInfo));
        public Task<ExchangeMailboxDetailsPDto> DisableMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(DisableMailbox(mailboxInfo));
        public Task<StatusPDto> EnableMailboxAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(EnableMailbox(mailboxInfo));
        public Task<ExchangeMailboxDetailsPDto> GetDisabledMailboxDetailsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetDisabledMailboxDetails(mailboxInfo));
        public Task<EmailAddressListPDto> GetUserEmailAddressesAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserEmailAddresses(mailboxInfo));
        public Task<StatusPDto> AddUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(AddUserEmailAddress(mailboxInfo));
        public Task<StatusPDto> DeleteUserEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(DeleteUserEmailAddress(mailboxInfo));
        public Task<StatusPDto> SetPrimaryEmailAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(SetPrimaryEmailAddress(mailboxInfo));
        public Task<StatusPDto> ChangeUserPasswordAsync(ExchangeMailboxPasswordPDto userMailboxPasswordPDto) => Task.FromResult(ChangeUserPassword(userMailboxPasswordPDto));
        public Task<ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserSendOnBehalfUsers(mailboxInfo));
        public Task<StatusPDto> AddUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserSendOnBehalfUsers(mailboxInfo, toUsers));
        public Task<StatusPDto> AddListEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(AddListEmailAddress(groupInfo));
        public Task<StatusPDto> DeleteListEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(DeleteListEmailAddress(groupInfo));
        public Task<StatusPDto> SetListPrimaryEmailAddressAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(SetListPrimaryEmailAddress(groupInfo));
        public Task<ExchangeRecipientListPDto> GetListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListAcceptedSenders(groupInfo));
        public Task<StatusPDto> AddListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListAcceptedSenders(groupInfo, toUsers));
        public Task<StatusPDto> RemoveListAcceptedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListAcceptedSenders(groupInfo, toUsers));
        public Task<ExchangeRecipientListPDto> GetListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListRejectedSenders(groupInfo));
        public Task<StatusPDto> AddListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListRejectedSenders(groupInfo, toUsers));
        public Task<StatusPDto> RemoveListRejectedSendersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListRejectedSenders(groupInfo, toUsers));
        public Task<StatusPDto> AddResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers));
        public Task<PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(GetResourceMailboxOutPolicyUsers(mbxSettingsPDto));
        public Task<StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers));
        public Task<StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties) => Task.FromResult(UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties));
        public Task<ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto) => Task.FromResult(GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto));
        public Task<StatusPDto> CreateExchangeDatabaseExAsync(ExchangeDatabasePDto mbxDatbasePDto) => Task.FromResult(CreateExchangeDatabaseEx(mbxDatbasePDto));
        public Task<StatusPDto> DeleteExchangeDatabaseAsync(ExchangeDatabasePDto mbxDatbasePDto) => Task.FromResult(DeleteExchangeDatabase(mbxDatbasePDto));
        public Task<StatusPDto> MountExchangeDatabaseAsync(ExchangeDatabasePDto mbxDatbasePDto) => Task.FromResult(MountExchangeDatabase(mbxDatbasePDto));
        public Task<StatusPDto> DismountExchangeDatabaseAsync(ExchangeDatabasePDto mbxDatbasePDto) => Task.FromResult(DismountExchangeDatabase(mbxDatbasePDto));
        public Task<ExchangeOrganizationListPDto> SyncOrgMailboxDatabaseAsync(ExchangeOrganizationListPDto orgLis) => Task.FromResult(SyncOrgMailboxDatabase(orgLis));
        public Task<ExchangeGenericReportListPDto> CreateGenericReportAsync(ExchangeGenericReportInputPDto exgGenericReportPDto) => Task.FromResult(CreateGenericReport(exgGenericReportPDto));
        public Task<ExchangeMailboxesProtocolListPDto> GetUserListWithProtocolDetailsAsync(ExchangeOrganizationPDto orgDetails) => Task.FromResult(GetUserListWithProtocolDetails(orgDetails));
        public Task<StatusPDto> UpdateOutlookAnywhereAsync(OutlookAnywhrPDto outLookPDto) => Task.FromResult(UpdateOutlookAnywhere(outLookPDto));
        public Task<OutlookAnywhrListPDto> GetOutlookAnywhereServersAsync(OutlookAnywhrPDto outlookAnywhrPDto) => Task.FromResult(GetOutlookAnywhereServers(outlookAnywhrPDto));
        public Task<StatusPDto> SetPublicFolderPermissionsForUserAsync(ExchangeMailboxSettingsPDto mbxSettingsPDto) => Task.FromResult(SetPublicFolderPermissionsForUser(mbxSettingsPDto));
        public Task<StatusPDto> SetPFPermissionForDomainUsersAsync(ExchangePFSettingPDto pfInfo) => Task.FromResult(SetPFPermissionForDomainUsers(pfInfo));
        public Task<StatusPDto> AddUsersToJournalDistributionGroupAsync(JournalRulePDto journalRulePDto) => Task.FromResult(AddUsersToJournalDistributionGroup(journalRulePDto));
        public Task<StatusPDto> AddUsersInBlockedDomainsRuleDGAsync(ExchangeOrganizationPDto orgPdto) => Task.FromResult(AddUsersInBlockedDomainsRuleDG(orgPdto));
        public Task<ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(ActiveSyncPolicySettingPDto activeSyncPolicy) => Task.FromResult(GetActiveSyncPolicySettings(activeSyncPolicy));
        public Task<StatusPDto> UpdateActiveSyncPolicySettingsAsync(ActiveSyncPolicySettingPDto activeSyncPolicy, ActiveSyncPolicyPDto asProperties) => Task.FromResult(UpdateActiveSyncPolicySettings(activeSyncPolicy, asProperties));
        public Task<StatusPDto> CreateActiveSyncPolicyAsync(ActiveSyncPolicySettingPDto activeSyncPolicy, ActiveSyncPolicyPDto asProperties) => Task.FromResult(CreateActiveSyncPolicy(activeSyncPolicy, asProperties));
        public Task<StatusPDto> DeleteActiveSyncPolicyAsync(ActiveSyncPolicySettingPDto activeSyncPolicy) => Task.FromResult(DeleteActiveSyncPolicy(activeSyncPolicy));
        public Task<StatusPDto> MakeActiveSyncPolicyAsDefaultAsync(ActiveSyncPolicySettingPDto activeSyncPolicy) => Task.FromResult(MakeActiveSyncPolicyAsDefault(activeSyncPolicy));
        public Task<ExchangeBulkUserListPDto> GetBulkUserCreationFeasibilityAsync(ExchangeSettingsPDto exchangeSettingsPDto, ExchangeRecipientListPDto exchageListPDto) => Task.FromResult(GetBulkUserCreationFeasibility(exchangeSettingsPDto, exchageListPDto));
        public Task<ExchangeBulkUserListPDto> CreateUsersInBulkAsync(ExchangeBulkUserListPDto bulkUsers, ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oGProperties, string szOrgOU) => Task.FromResult(CreateUsersInBulk(bulkUsers, mailboxInfo, oGProperties, szOrgOU));
        public Task<StatusPDto> SetMailboxAutoReplyConfigurationAsync(ExchangeMailboxOutOfOfficePDto mailboxInfo) => Task.FromResult(SetMailboxAutoReplyConfiguration(mailboxInfo));
        public Task<ExchangeMailboxOutOfOfficePDto> GetMailboxAutoReplyConfigurationAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetMailboxAutoReplyConfiguration(mailboxInfo));
        public Task<ExchangeBulkUpdateUserListPDto> UpdateBulkUserSettingsAsync(ExchangeBulkUpdateUserListPDto mailboxInfo) => Task.FromResult(UpdateBulkUserSettings(mailboxInfo));
        public Task<ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListsSendOnBehalfUsers(groupInfo));
        public Task<StatusPDto> AddListSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListSendOnBehalfUsers(groupInfo, toUsers));
        public Task<StatusPDto> RemoveListSendOnBehalfUsersAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListSendOnBehalfUsers(groupInfo, toUsers));
        public Task<StatusPDto> AddListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(AddListSendAsPermission(groupInfo, permissionUsers));
        public Task<StatusPDto> RemoveListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveListSendAsPermission(groupInfo, permissionUsers));
        public Task<ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListSendAsPermission(groupInfo));
        public Task<ExchGeneralPropertiesPDto> CreateContactAsync(ExchangeContactSettingPDto contactInfo) => Task.FromResult(CreateContact(contactInfo));
        public Task<StatusPDto> RemoveUserSendOnBehalfUsersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers));
        public Task<ExchangeMailboxStatsPDto> GetUserStatisticsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserStatistics(mailboxInfo));
        public Task<ExchangeRecipientListPDto> GetAllListsOfUserAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetAllListsOfUser(mailboxInfo));
        public Task<ExchangeSyncMailboxesListPDto> GetMalboxesForSyncAsync(ExchangeOrganizationPDto orgDrtails) => Task.FromResult(GetMalboxesForSync(orgDrtails));
        public Task<ExchangeRecipientListPDto> GetUserListWithAsAsync(ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto) => Task.FromResult(GetUserListWithAs(mailboxAdditionalSetingsPDto));
        public Task<ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserAcceptedSenders(mailboxInfo));
        public Task<StatusPDto> AddUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserAcceptedSenders(mailboxInfo, toUsers));
        public Task<StatusPDto> RemoveUserAcceptedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserAcceptedSenders(mailboxInfo, toUsers));
        public Task<ExchangeRecipientListPDto> GetUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserRejectedSenders(mailboxInfo));
        public Task<StatusPDto> AddUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddUserRejectedSenders(mailboxInfo, toUsers));
        public Task<StatusPDto> RemoveUserRejectedSendersAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveUserRejectedSenders(mailboxInfo, toUsers));
        public Task<ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserFullAccessPermission(mailboxInfo));
        public Task<StatusPDto> AddUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers) => Task.FromResult(AddUserFullAccessPermission(mailboxInfo, permissionUsers));
        public Task<StatusPDto> RemoveUserFullAccessPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveUserFullAccessPermission(mailboxInfo, permissionUsers));
        public Task<StatusPDto> AddUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(AddUserSendAsPermission(mailboxInfo, permissionUsers));
        public Task<StatusPDto> RemoveUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers) => Task.FromResult(RemoveUserSendAsPermission(mailboxInfo, permissionUsers));
        public Task<ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserSendAsPermission(mailboxInfo));
        public Task<ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetUserForwardingAddress(mailboxInfo));
        public Task<StatusPDto> UpdateUserForwardingAddressAsync(ExchangeMailboxForwardingPDto forwardingInfo) => Task.FromResult(UpdateUserForwardingAddress(forwardingInfo));
        public Task<StatusPDto> CreateListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(CreateList(groupInfo));
        public Task<StatusPDto> RemoveListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(RemoveList(groupInfo));
        public Task<StatusPDto> AddMemberToListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(AddMemberToList(groupInfo));
        public Task<StatusPDto> AddMemberToListBulkAsync(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto) => Task.FromResult(AddMemberToListBulk(groupInfo, memberListPDto));
        public Task<StatusPDto> RemoveMemberFromListBulkAsync(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto) => Task.FromResult(RemoveMemberFromListBulk(groupInfo, memberListPDto));
        public Task<LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(GetMailboxLitigationHoldSettings(mailboxInfo));
        public Task<StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings) => Task.FromResult(UpdateMailboxLitigationHoldSettings(mailboxInfo, settings));
        public Task<StatusPDto> RemoveMemberFromListAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(RemoveMemberFromList(groupInfo));
        public Task<MemberListPDto> GetListMembersAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListMembers(groupInfo));
        public Task<StatusPDto> UpdateListSettingsAsync(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties) => Task.FromResult(UpdateListSettings(groupInfo, oProperties));
        public Task<ExchAdvancePropertiesPDto> GetListSettingsAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListSettings(groupInfo));
        public Task<StatusPDto> IsUserMemberOfGroupAsync(ExchangeMailboxSettingsPDto mailboxInfo) => Task.FromResult(IsUserMemberOfGroup(mailboxInfo));
        public Task<StatusPDto> UpdateListAdministratorAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(UpdateListAdministrator(groupInfo));
        public Task<StatusPDto> AddListAdministratorsAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(AddListAdministrators(groupInfo, toUsers));
        public Task<MemberListPDto> GetListAdministratorsAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListAdministrators(groupInfo));
        public Task<StatusPDto> RemoveListAdministratorsAsync(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers) => Task.FromResult(RemoveListAdministrators(groupInfo, toUsers));
        public Task<ExchangeDistributionGroupListPDto> GetAllListsAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetAllLists(groupInfo));
        public Task<EmailAddressListPDto> GetListEmailAddressesAsync(ExchangeGroupSettingPDto groupInfo) => Task.FromResult(GetListEmailAddresses(groupInfo));

        #endregion
    }
}
