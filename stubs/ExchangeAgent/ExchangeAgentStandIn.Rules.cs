// Stand-in for the Exchange server provisioning agent, its organizations' mail-flow rules: the
// journal rules with their journal mailboxes (by name: a name the organization holds, an empty one
// too, is refused, as the server does), the disclaimer and the blocked domains rule (one of each) of each
// organization, kept in memory. A journal mailbox's address must be free in the organization.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;

namespace BRARENEX.Stubs.ExchangeAgent
{
    public partial class ExchangeAgentStandIn
    {
        #region Mail-flow rules

        private readonly List<JournalRulePDto> _journalRules = new List<JournalRulePDto>();
        private readonly Dictionary<string, ExchangeMailDisclaimerPDto> _disclaimers = new Dictionary<string, ExchangeMailDisclaimerPDto>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, BlockedDomainsRulePDto> _blockedDomainsRules = new Dictionary<string, BlockedDomainsRulePDto>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The organization's journal rule (of the name given, else its first), disclaimer or blocked domains rule, or null.
        /// </summary>
        public JournalRulePDto JournalRuleOf(string organizationName, string journalRuleName = null)
        {
            lock (_recipients)
                return JournalRulesOf(organizationName, journalRuleName).FirstOrDefault();
        }

        public ExchangeMailDisclaimerPDto DisclaimerOf(string organizationName) => RuleOf(_disclaimers, organizationName);
        public BlockedDomainsRulePDto BlockedDomainsRuleOf(string organizationName) => RuleOf(_blockedDomainsRules, organizationName);

        public MailboxStatusPDto SetupOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            lock (_recipients)
            {
                // a rule of the organization by its name: a name it already holds (an empty one too) is refused
                var refused = Refusal(journalRulePDto.OrganizationName, journalRulePDto.JournalingMailbox)
                    ?? (JournalRulesOf(journalRulePDto.OrganizationName, journalRulePDto.JournalRuleName ?? "").Any() ? Status(false, "The organization already has a journal rule named '" + journalRulePDto.JournalRuleName + "'") : null);
                if (refused != null)
                    return new MailboxStatusPDto { IsSucceed = false, StatusCode = ResponseStatus.Error, StatusMessage = refused.StatusMessage };
                journalRulePDto.JournalingMailboxPassword = null;
                _journalRules.Add(journalRulePDto);
                return new MailboxStatusPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, StatusMessage = "Journal rule set up", Guid = Guid.NewGuid().ToString(), PrimarySmtpAddress = journalRulePDto.JournalingMailbox };
            }
        }

        /// <summary>
        /// Removes the organization's journal rule of the name given, or all of them when no name is given.
        /// </summary>
        public StatusPDto RemoveOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            lock (_recipients)
                return _journalRules.RemoveAll(JournalRulesOf(journalRulePDto.OrganizationName, journalRulePDto.JournalRuleName).Contains) > 0
                    ? Status(true, "The journal rule was removed") : Status(false, "The organization has no journal rule");
        }

        /// <summary>
        /// Switches the organization's journal rule of the name given (all of them when no name is given) on or off.
        /// </summary>
        public StatusPDto UpdateOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            lock (_recipients)
            {
                var rules = JournalRulesOf(journalRulePDto.OrganizationName, journalRulePDto.JournalRuleName);
                rules.ForEach(r => r.Enabled = journalRulePDto.Enabled);
                return rules.Any() ? Status(true, "The journal rule was changed") : Status(false, "The organization has no journal rule");
            }
        }

        public JournalRulePDto GetOrganizationJournalRule(JournalRulePDto journalRulePDto) => JournalRuleOf(journalRulePDto.OrganizationName, journalRulePDto.JournalRuleName);

        public StatusPDto AddOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Add(_disclaimers, mailDisclaimerPDto.OrganizationName, "disclaimer", mailDisclaimerPDto);

        public StatusPDto RemoveOrganizationDisclaimer(OrganizationPDto orgPdto) => Remove(_disclaimers, orgPdto.OrganizationName, "disclaimer");

        public StatusPDto UpdateOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Change(_disclaimers, mailDisclaimerPDto.OrganizationName, "disclaimer", r =>
        {
            r.DisplayName = mailDisclaimerPDto.DisplayName;
            r.RecipientLocation = mailDisclaimerPDto.RecipientLocation;
            r.DisclaimerText = mailDisclaimerPDto.DisclaimerText;
            r.Location = mailDisclaimerPDto.Location;
            r.FallbackAction = mailDisclaimerPDto.FallbackAction;
        });

        public ExchangeMailDisclaimerListPDto GetOrganizationDisclaimer(OrganizationPDto orgPdto)
        {
            var disclaimer = DisclaimerOf(orgPdto.OrganizationName);
            return new ExchangeMailDisclaimerListPDto { Disclaimers = disclaimer == null ? new List<ExchangeMailDisclaimerPDto>() : new List<ExchangeMailDisclaimerPDto> { disclaimer } };
        }

        public StatusPDto EnableDisableOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto) => Change(_disclaimers, mailDisclaimerPDto.OrganizationName, "disclaimer", r => r.IsDisabled = mailDisclaimerPDto.IsDisabled);

        public StatusPDto AddOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto) => Add(_blockedDomainsRules, blockedDomainsRulePDto.OrganizationName, "blocked domains rule", blockedDomainsRulePDto);

        public StatusPDto RemoveOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto) => Remove(_blockedDomainsRules, blockedDomainsRulePDto.OrganizationName, "blocked domains rule");

        public StatusPDto UpdateOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto) => Change(_blockedDomainsRules, blockedDomainsRulePDto.OrganizationName, "blocked domains rule", r =>
        {
            r.RuleName = blockedDomainsRulePDto.RuleName;
            r.SentToScope = blockedDomainsRulePDto.SentToScope;
            r.FromAddressMatchesPatterns = blockedDomainsRulePDto.FromAddressMatchesPatterns;
            r.RejectMessageReasonText = blockedDomainsRulePDto.RejectMessageReasonText;
            r.Enabled = blockedDomainsRulePDto.Enabled;
        });

        public BlockedDomainsRulePDto GetOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto) => BlockedDomainsRuleOf(blockedDomainsRulePDto.OrganizationName);

        public StatusPDto EnableDisableOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto) => Change(_blockedDomainsRules, blockedDomainsRulePDto.OrganizationName, "blocked domains rule", r => r.Enabled = blockedDomainsRulePDto.Enabled);

        private List<JournalRulePDto> JournalRulesOf(string organizationName, string journalRuleName) =>
            _journalRules.Where(r => string.Equals(r.OrganizationName, organizationName, StringComparison.OrdinalIgnoreCase)
                && (journalRuleName == null || string.Equals(r.JournalRuleName ?? "", journalRuleName, StringComparison.OrdinalIgnoreCase))).ToList();

        private T RuleOf<T>(Dictionary<string, T> rules, string organizationName) where T : class
        {
            lock (_recipients)
                return rules.TryGetValue(organizationName ?? "", out var rule) ? rule : null;
        }

        private StatusPDto Add<T>(Dictionary<string, T> rules, string organizationName, string kind, T rule)
        {
            lock (_recipients)
            {
                if (OrganizationOf(organizationName) == null)
                    return Status(false, "No organization " + organizationName);
                if (rules.ContainsKey(organizationName))
                    return Status(false, "The organization has a " + kind + " already");
                rules[organizationName] = rule;
                return Status(true, "The " + kind + " was added");
            }
        }

        private StatusPDto Remove<T>(Dictionary<string, T> rules, string organizationName, string kind)
        {
            lock (_recipients)
                return rules.Remove(organizationName ?? "") ? Status(true, "The " + kind + " was removed") : Status(false, "The organization has no " + kind);
        }

        private StatusPDto Change<T>(Dictionary<string, T> rules, string organizationName, string kind, Action<T> change)
        {
            lock (_recipients)
            {
                if (!rules.TryGetValue(organizationName ?? "", out var rule))
                    return Status(false, "The organization has no " + kind);
                change(rule);
                return Status(true, "The " + kind + " was changed");
            }
        }

        #endregion
    }
}
