// Stand-in for the mail server provisioning agent (the SmarterMail / MailEnable / hMailServer
// agent behind IMailServerService that the mail server endpoint calls over WCF). It keeps the
// mail domains it is told about, with their mailboxes, aliases and mailing lists, in memory and
// answers from them; no mail server is reached.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MailServer;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Provisioning.Endpoints.MailServerService;

namespace BRARENEX.Stubs.MailAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MailAgentStandIn : IMailServerService
    {
        #region Class Variables

        /// <summary>
        /// A mail domain: its settings, its mailboxes by name and its lists with their members.
        /// </summary>
        public class Domain
        {
            public MailServerPDto Settings { get; set; }
            public Dictionary<string, MailboxPDto> Mailboxes { get; } = new Dictionary<string, MailboxPDto>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, List<string>> Aliases { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, List<string>> Lists { get; } = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        }

        private readonly Dictionary<string, Domain> _domains = new Dictionary<string, Domain>(StringComparer.OrdinalIgnoreCase);

        #endregion

        /// <summary>
        /// The domain of that name, or null.
        /// </summary>
        public Domain DomainOf(string mailDomainName)
        {
            lock (_domains)
            {
                Domain domain;
                return _domains.TryGetValue(mailDomainName ?? "", out domain) ? domain : null;
            }
        }

        #region Mail domains

        public StatusPDto CheckMailDomainExists(MailDomainPDto mailManager) =>
            DomainOf(mailManager.MailDomainName) != null ? Status(true, "Mail domain exists") : Status(false, "No mail domain " + mailManager.MailDomainName);

        public StatusPDto CreateMailDomain(MailServerPDto mailServer)
        {
            lock (_domains)
            {
                if (string.IsNullOrEmpty(mailServer.MailDomainName))
                    return Status(false, "The mail domain name is empty");
                if (_domains.ContainsKey(mailServer.MailDomainName))
                    return Status(false, "Mail domain " + mailServer.MailDomainName + " already exists");
                _domains[mailServer.MailDomainName] = new Domain { Settings = mailServer };
                return Status(true, "Mail domain created");
            }
        }

        public StatusPDto DeleteMailDomain(MailDomainPDto mailManager)
        {
            lock (_domains)
                return _domains.Remove(mailManager.MailDomainName ?? "") ? Status(true, "Mail domain deleted") : Status(false, "No mail domain " + mailManager.MailDomainName);
        }

        public MailServerPDto GetMailDomainSettings(MailDomainPDto mailManager) => DomainOf(mailManager.MailDomainName)?.Settings;

        public MailDomainListPDto ListMailDomain(MailDomainPDto mailManager)
        {
            lock (_domains)
                return new MailDomainListPDto { MailDomains = _domains.Keys.OrderBy(d => d).ToList() };
        }

        public RbxErrorsPDto RbxBackupMailServer(RbxMailDomainsPDto input) => new RbxErrorsPDto();

        #endregion

        #region Mailboxes

        public StatusPDto CreateUser(MailboxPDto mailbox) => Change(mailbox.MailDomainName, domain =>
        {
            if (string.IsNullOrEmpty(mailbox.MailboxName))
                return Status(false, "The mailbox name is empty");
            if (domain.Mailboxes.ContainsKey(mailbox.MailboxName))
                return Status(false, "Mailbox " + mailbox.MailboxName + " already exists");
            domain.Mailboxes[mailbox.MailboxName] = mailbox;
            domain.Aliases[mailbox.MailboxName] = new List<string>();
            return Status(true, "Mailbox created");
        });

        public StatusPDto DeleteUser(MailboxPDto mailbox) => Change(mailbox.MailDomainName, domain =>
        {
            if (!domain.Mailboxes.Remove(mailbox.MailboxName ?? ""))
                return Status(false, "No mailbox " + mailbox.MailboxName);
            domain.Aliases.Remove(mailbox.MailboxName);
            return Status(true, "Mailbox deleted");
        });

        public StatusPDto SetUserSettings(MailboxPDto mailbox) => Change(mailbox.MailDomainName, domain =>
        {
            MailboxPDto held;
            if (!domain.Mailboxes.TryGetValue(mailbox.MailboxName ?? "", out held))
                return Status(false, "No mailbox " + mailbox.MailboxName);
            // A password left empty stays as it was.
            mailbox.Password = string.IsNullOrEmpty(mailbox.Password) ? held.Password : mailbox.Password;
            domain.Mailboxes[mailbox.MailboxName] = mailbox;
            return Status(true, "Mailbox changed");
        });

        public MailboxPDto GetUserSettings(MailboxPDto mailbox)
        {
            lock (_domains)
            {
                MailboxPDto held = null;
                DomainOf(mailbox.MailDomainName)?.Mailboxes.TryGetValue(mailbox.MailboxName ?? "", out held);
                return held;
            }
        }

        public ServerMailBoxesListPDto GetUserList(MailDomainPDto mailManager)
        {
            lock (_domains)
                return new ServerMailBoxesListPDto { Mailboxes = DomainOf(mailManager.MailDomainName)?.Mailboxes.Keys.OrderBy(m => m).ToList() ?? new List<string>() };
        }

        public StatusPDto CreateMailboxAlias(MailboxPDto mailbox) => Change(mailbox.MailDomainName, domain =>
        {
            List<string> aliases;
            if (!domain.Aliases.TryGetValue(mailbox.MailboxName ?? "", out aliases))
                return Status(false, "No mailbox " + mailbox.MailboxName);
            if (string.IsNullOrEmpty(mailbox.MailboxAlias) || domain.Aliases.Values.Any(a => a.Contains(mailbox.MailboxAlias, StringComparer.OrdinalIgnoreCase)))
                return Status(false, "The address " + mailbox.MailboxAlias + " is empty or taken");
            aliases.Add(mailbox.MailboxAlias);
            return Status(true, "Alias created");
        });

        public StatusPDto DeleteMailboxAlias(MailboxPDto mailbox) => Change(mailbox.MailDomainName, domain =>
        {
            List<string> aliases;
            return domain.Aliases.TryGetValue(mailbox.MailboxName ?? "", out aliases) && aliases.RemoveAll(a => string.Equals(a, mailbox.MailboxAlias, StringComparison.OrdinalIgnoreCase)) > 0
                ? Status(true, "Alias deleted")
                : Status(false, "No alias " + mailbox.MailboxAlias);
        });

        public MailboxAliasesPDto GetMailboxAliases(MailboxPDto mailbox)
        {
            lock (_domains)
            {
                List<string> aliases = null;
                DomainOf(mailbox.MailDomainName)?.Aliases.TryGetValue(mailbox.MailboxName ?? "", out aliases);
                return new MailboxAliasesPDto { Aliases = aliases?.ToList() ?? new List<string>() };
            }
        }

        #endregion

        #region Mailing lists

        public StatusPDto CreateList(DistributionListPDto distributionList) => Change(distributionList.MailDomainName, domain =>
        {
            if (string.IsNullOrEmpty(distributionList.ListName))
                return Status(false, "The list name is empty");
            if (domain.Lists.ContainsKey(distributionList.ListName))
                return Status(false, "List " + distributionList.ListName + " already exists");
            domain.Lists[distributionList.ListName] = (distributionList.ListMembers ?? new List<string>()).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return Status(true, "List created");
        });

        public StatusPDto DeleteList(DistributionListPDto distributionList) => Change(distributionList.MailDomainName, domain =>
            domain.Lists.Remove(distributionList.ListName ?? "") ? Status(true, "List deleted") : Status(false, "No list " + distributionList.ListName));

        public StatusPDto AddUserToList(DistributionListPDto distributionList) => Change(distributionList.MailDomainName, domain =>
        {
            List<string> members;
            if (!domain.Lists.TryGetValue(distributionList.ListName ?? "", out members))
                return Status(false, "No list " + distributionList.ListName);
            if (!members.Contains(distributionList.MemberAddress, StringComparer.OrdinalIgnoreCase))
                members.Add(distributionList.MemberAddress);
            return Status(true, "Member added");
        });

        public StatusPDto RemoveUserFromList(DistributionListPDto distributionList) => Change(distributionList.MailDomainName, domain =>
        {
            List<string> members;
            if (!domain.Lists.TryGetValue(distributionList.ListName ?? "", out members))
                return Status(false, "No list " + distributionList.ListName);
            members.RemoveAll(m => string.Equals(m, distributionList.MemberAddress, StringComparison.OrdinalIgnoreCase));
            return Status(true, "Member removed");
        });

        public DistributionListsPDto GetAllLists(MailDomainPDto mailManager)
        {
            lock (_domains)
                return new DistributionListsPDto { Lists = DomainOf(mailManager.MailDomainName)?.Lists.Keys.OrderBy(l => l).ToList() ?? new List<string>() };
        }

        public DistributionListMembersPDto GetListMembers(DistributionListPDto distributionList)
        {
            lock (_domains)
            {
                List<string> members = null;
                DomainOf(distributionList.MailDomainName)?.Lists.TryGetValue(distributionList.ListName ?? "", out members);
                return new DistributionListMembersPDto { Members = members?.ToList() ?? new List<string>() };
            }
        }

        #endregion

        /// <summary>
        /// Runs the change on the named domain under the lock; a domain it does not hold fails.
        /// </summary>
        private StatusPDto Change(string mailDomainName, Func<Domain, StatusPDto> change)
        {
            lock (_domains)
            {
                var domain = DomainOf(mailDomainName);
                return domain == null ? Status(false, "No mail domain " + mailDomainName) : change(domain);
            }
        }

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #region Task-based operations (the same operations as above)

        public Task<StatusPDto> CheckMailDomainExistsAsync(MailDomainPDto m) => Task.FromResult(CheckMailDomainExists(m));
        public Task<StatusPDto> CreateMailDomainAsync(MailServerPDto m) => Task.FromResult(CreateMailDomain(m));
        public Task<StatusPDto> DeleteMailDomainAsync(MailDomainPDto m) => Task.FromResult(DeleteMailDomain(m));
        public Task<MailServerPDto> GetMailDomainSettingsAsync(MailDomainPDto m) => Task.FromResult(GetMailDomainSettings(m));
        public Task<StatusPDto> CreateUserAsync(MailboxPDto m) => Task.FromResult(CreateUser(m));
        public Task<StatusPDto> DeleteUserAsync(MailboxPDto m) => Task.FromResult(DeleteUser(m));
        public Task<StatusPDto> SetUserSettingsAsync(MailboxPDto m) => Task.FromResult(SetUserSettings(m));
        public Task<StatusPDto> CreateMailboxAliasAsync(MailboxPDto m) => Task.FromResult(CreateMailboxAlias(m));
        public Task<StatusPDto> DeleteMailboxAliasAsync(MailboxPDto m) => Task.FromResult(DeleteMailboxAlias(m));
        public Task<MailboxAliasesPDto> GetMailboxAliasesAsync(MailboxPDto m) => Task.FromResult(GetMailboxAliases(m));
        public Task<StatusPDto> CreateListAsync(DistributionListPDto l) => Task.FromResult(CreateList(l));
        public Task<StatusPDto> DeleteListAsync(DistributionListPDto l) => Task.FromResult(DeleteList(l));
        public Task<StatusPDto> AddUserToListAsync(DistributionListPDto l) => Task.FromResult(AddUserToList(l));
        public Task<StatusPDto> RemoveUserFromListAsync(DistributionListPDto l) => Task.FromResult(RemoveUserFromList(l));
        public Task<DistributionListsPDto> GetAllListsAsync(MailDomainPDto m) => Task.FromResult(GetAllLists(m));
        public Task<DistributionListMembersPDto> GetListMembersAsync(DistributionListPDto l) => Task.FromResult(GetListMembers(l));
        public Task<ServerMailBoxesListPDto> GetUserListAsync(MailDomainPDto m) => Task.FromResult(GetUserList(m));
        public Task<MailboxPDto> GetUserSettingsAsync(MailboxPDto m) => Task.FromResult(GetUserSettings(m));
        public Task<MailDomainListPDto> ListMailDomainAsync(MailDomainPDto m) => Task.FromResult(ListMailDomain(m));
        public Task<RbxErrorsPDto> RbxBackupMailServerAsync(RbxMailDomainsPDto r) => Task.FromResult(RbxBackupMailServer(r));

        #endregion
    }
}
