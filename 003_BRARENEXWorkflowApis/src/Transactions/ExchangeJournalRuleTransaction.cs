using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ExchangeJournalRuleTransaction : ExchangeBaseTransaction, IExchangeJournalRuleTransaction
    {
        private ITriggersTransaction _triggersTransaction;
        private IEndpointsTransaction _endpointsTransaction;
        public ITriggersTransaction Triggers
        {
            get { return this._triggersTransaction ?? (this._triggersTransaction = new TriggersTransaction()); }
            set { this._triggersTransaction = value; }
        }
        public IEndpointsTransaction Endpoints
        {
            get { return this._endpointsTransaction ?? (this._endpointsTransaction = new EndpointsTransaction()); }
            set { this._endpointsTransaction = value; }
        }
        /// <summary>
        /// Sets up the organization's journal rule on its Exchange server (with the journal
        /// mailbox) and keeps it; an organization has one.
        /// </summary>
        public ExchangeJournalRuleDto SetupOrganizationJournalRule(ExchangeJournalRuleDto jRuleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(jRuleDetails.OrganizationId);
                if (organization == null)
                    return Refused(jRuleDetails, Messages.OrganizationNotFound);
                var pdto = new JournalRulePDto
                {
                    OrganizationName = organization.SystemName,
                    JournalRuleName = jRuleDetails.JournalRuleName,
                    JournalingMailbox = jRuleDetails.JournalingMailbox,
                    JournalingMailboxPassword = jRuleDetails.JournalingMailboxPassword,
                    MailboxDatabase = jRuleDetails.MailboxDatabase ?? organization.MailboxDatabaseName,
                    MailboxSize = jRuleDetails.MailboxSize,
                    Enabled = jRuleDetails.EnableJournalRule
                };
                var setUp = ExchangeOf(organization, pdto).SetupOrganizationJournalRule(pdto);
                if (setUp == null || !setUp.IsSucceed)
                    return Refused(jRuleDetails, setUp?.StatusMessage ?? Messages.Failure);

                var journalRule = new ExchangeJournalRule
                {
                    JournalRuleName = jRuleDetails.JournalRuleName,
                    JournalingMailbox = jRuleDetails.JournalingMailbox,
                    MailboxDatabase = pdto.MailboxDatabase,
                    MailboxSize = jRuleDetails.MailboxSize,
                    MailboxQuota = jRuleDetails.MailboxQuota,
                    JournalAdmin = jRuleDetails.JournalAdmin,
                    IsEnabled = jRuleDetails.EnableJournalRule,
                    OrganizationId = organization.OrganizationId,
                    OwnerId = organization.OwnerId,
                    AddedBy = jRuleDetails.ApiUserId
                };
                scope.Repository<ExchangeJournalRule>().Insert(journalRule);
                scope.Commit();
                return ToDto(journalRule);
            }
        }

        public ExchangeJournalRulesDto GetAllJournalRules(ExchangeJournalRuleSearchDto searchDto)
        {
            searchDto = searchDto ?? new ExchangeJournalRuleSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                var journalRules = scope.Repository<ExchangeJournalRule>()
                    .Where(r => (searchDto.OrganizationId == 0 || r.OrganizationId == searchDto.OrganizationId) && (searchDto.OwnerId == 0 || r.OwnerId == searchDto.OwnerId))
                    .OrderBy(r => r.JournalingMailbox).ToList();
                return new ExchangeJournalRulesDto { IsSuccess = true, TotalRecords = journalRules.Count, JournalRules = Page(journalRules, searchDto).Select(ToDto).ToList() };
            }
        }

        public StatusDto DeleteJournalRule(int organizationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rules = scope.Repository<ExchangeJournalRule>();
                var journalRule = rules.FirstOrDefault(r => r.OrganizationId == organizationId);
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (journalRule == null || organization == null)
                    return Refused(Messages.Failure);
                var pdto = new JournalRulePDto { OrganizationName = organization.SystemName, JournalRuleName = journalRule.JournalRuleName, JournalingMailbox = journalRule.JournalingMailbox };
                ExchangeOf(organization, pdto).RemoveOrganizationJournalRule(pdto);
                rules.Delete(journalRule);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        public StatusDto EnableDisableJournalRule(ExchangeJournalRuleEnableDisableDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rules = scope.Repository<ExchangeJournalRule>();
                var journalRule = rules.FirstOrDefault(r => r.OrganizationId == input.OrganizationId);
                var organization = journalRule == null ? null : scope.Repository<Organization>().GetById(journalRule.OrganizationId);
                if (organization == null)
                    return Refused(Messages.Failure);
                var pdto = new JournalRulePDto { OrganizationName = organization.SystemName, JournalRuleName = journalRule.JournalRuleName, JournalingMailbox = journalRule.JournalingMailbox, Enabled = input.EnableJournalRule };
                var status = StatusOf(ExchangeOf(organization, pdto).UpdateOrganizationJournalRule(pdto));
                if (!status.IsSuccess)
                    return status;
                journalRule.IsEnabled = input.EnableJournalRule;
                rules.Update(journalRule);
                scope.Commit();
                return status;
            }
        }

        private static ExchangeJournalRuleDto ToDto(ExchangeJournalRule rule)
        {
            return new ExchangeJournalRuleDto
            {
                IsSuccess = true,
                JournalMailboxId = rule.JournalMailboxId,
                JournalRuleName = rule.JournalRuleName,
                JournalingMailbox = rule.JournalingMailbox,
                MailboxDatabase = rule.MailboxDatabase,
                MailboxSize = rule.MailboxSize,
                MailboxQuota = rule.MailboxQuota,
                JournalAdmin = rule.JournalAdmin,
                EnableJournalRule = rule.IsEnabled,
                IsEnabled = rule.IsEnabled,
                OrganizationId = rule.OrganizationId,
                OwnerId = rule.OwnerId
            };
        }
    }
}
