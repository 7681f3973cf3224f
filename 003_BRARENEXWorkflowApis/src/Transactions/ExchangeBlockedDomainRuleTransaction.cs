/*
 * Manages an organization's blocked-domain rule, keeping a stored record and the organization's
 * Exchange server in step. Each public method opens its own unit-of-work scope and finds the rule
 * by organization id, taking the first match. It then builds a PDto named by the organization's
 * SystemName, calls the Exchange side through ExchangeOf, and writes and commits the database
 * change only after that call. Validation and Exchange-side failures come back through Refused as
 * a DTO or status rather than as exceptions.
 */
using System;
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
    public class ExchangeBlockedDomainRuleTransaction : ExchangeBaseTransaction, IExchangeBlockedDomainRuleTransaction
    {
        /// <summary>
        /// Returned for a null input or a blank rule name, and by EnableDisableBlockedDomainRule
        /// when its input is null.
        /// </summary>
        public const string RuleCannotBeEmpty = "Blocked domain rule cannot be empty.";

        public IEndpointsTransaction Endpoints { get; set; }
        public ITriggersTransaction Triggers { get; set; }

        /// <summary>
        /// Saves the rule to the organization's Exchange server and, when the rule is active,
        /// enables it there; then stores it.
        /// </summary>
        public ExchangeBlockedDomainRuleDto AddBlockedDomainRule(ExchangeBlockedDomainRuleDto blockedDomainRuleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The check runs before any database or Exchange work; a null input is swapped for
                // an empty DTO so Refused still has an object to return.
                if (blockedDomainRuleDetails == null || string.IsNullOrWhiteSpace(blockedDomainRuleDetails.RuleName))
                    return Refused(blockedDomainRuleDetails ?? new ExchangeBlockedDomainRuleDto(), RuleCannotBeEmpty);
                var organization = scope.Repository<Organization>().GetById(blockedDomainRuleDetails.OrganizationId);
                if (organization == null)
                    return Refused(blockedDomainRuleDetails, Messages.OrganizationNotFound);

                // Save blocked domain to Exchange
                var pdto = ToPDto(blockedDomainRuleDetails, organization, false);
                var exchange = ExchangeOf(organization, pdto);
                // The PDto was built with Enabled false, so the rule is always created switched
                // off on Exchange. If that save is refused, the method returns before anything is
                // inserted.
                var saved = StatusOf(exchange.AddOrganizationBlockedDomainsRule(pdto));
                if (!saved.IsSuccess)
                    return Refused(blockedDomainRuleDetails, saved.Message);
                // Taken from the caller's input, so an inactive request only saves the rule.
                if (blockedDomainRuleDetails.Enabled)
                {
                    // The same PDto is reused with only Enabled changed, so the enable call
                    // targets the rule just created under the same organization and name.
                    pdto.Enabled = true;
                    exchange.EnableDisableOrganizationBlockedDomainsRule(pdto);
                }

                // OrganizationId and OwnerId come from the organization row, not the input, and
                // AddedBy is the calling API user.
                var blockedDomainRule = new ExchangeBlockedDomainRule { OrganizationId = organization.OrganizationId, OwnerId = organization.OwnerId, AddedBy = blockedDomainRuleDetails.ApiUserId };
                Fill(blockedDomainRule, blockedDomainRuleDetails);
                scope.Repository<ExchangeBlockedDomainRule>().Insert(blockedDomainRule);
                scope.Commit();
                return ToDto(blockedDomainRule);
            }
        }

        public ExchangeBlockedDomainRuleDto UpdateBlockedDomainRule(ExchangeBlockedDomainRuleDto blockedDomainRuleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                if (blockedDomainRuleDetails == null || string.IsNullOrWhiteSpace(blockedDomainRuleDetails.RuleName))
                    return Refused(blockedDomainRuleDetails ?? new ExchangeBlockedDomainRuleDto(), RuleCannotBeEmpty);
                var rules = scope.Repository<ExchangeBlockedDomainRule>();
                // The rule is matched by organization id rather than BlockedDomainId, so the
                // input's OrganizationId decides which rule is changed.
                var blockedDomainRule = rules.FirstOrDefault(r => r.OrganizationId == blockedDomainRuleDetails.OrganizationId);
                // The organization is loaded only when a rule exists, so a missing rule and a
                // missing organization both end in the same generic failure.
                var organization = blockedDomainRule == null ? null : scope.Repository<Organization>().GetById(blockedDomainRule.OrganizationId);
                if (organization == null)
                    return Refused(blockedDomainRuleDetails, Messages.Failure);

                // Unlike add, the input's Enabled flag goes straight into the update, so one
                // Exchange call sets both the rule body and its on/off state.
                var pdto = ToPDto(blockedDomainRuleDetails, organization, blockedDomainRuleDetails.Enabled);
                var saved = StatusOf(ExchangeOf(organization, pdto).UpdateOrganizationBlockedDomainsRule(pdto));
                if (!saved.IsSuccess)
                    return Refused(blockedDomainRuleDetails, saved.Message);

                // Stored fields are overwritten only after Exchange accepts the update; ModifiedBy
                // is set while AddedBy, OwnerId and OrganizationId stay as they were.
                Fill(blockedDomainRule, blockedDomainRuleDetails);
                blockedDomainRule.ModifiedBy = blockedDomainRuleDetails.ApiUserId;
                rules.Update(blockedDomainRule);
                scope.Commit();
                return ToDto(blockedDomainRule);
            }
        }

        /// <summary>
        /// Wraps the matching rules in a list container.
        /// </summary>
        public ExchangeBlockedDomainRulesDto GetAllBlockedDomainRules(ExchangeBlockedDomainRuleSearchDto searchDto)
        {
            // A null search becomes an empty one, which applies no filters.
            searchDto = searchDto ?? new ExchangeBlockedDomainRuleSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                // A zero OrganizationId or OwnerId turns that filter off. For example,
                // OrganizationId 0 with OwnerId 7 returns every rule owned by 7 across all its
                // organizations.
                var blockedDomainRules = scope.Repository<ExchangeBlockedDomainRule>()
                    .Where(r => (searchDto.OrganizationId == 0 || r.OrganizationId == searchDto.OrganizationId) && (searchDto.OwnerId == 0 || r.OwnerId == searchDto.OwnerId))
                    .OrderBy(r => r.RuleName).ToList();
                return new ExchangeBlockedDomainRulesDto
                {
                    IsSuccess = true,
                    TotalRecords = blockedDomainRules.Count,
                    BlockedDomainRules = Page(blockedDomainRules, searchDto).Select(ToDto).ToList()
                };
            }
        }

        /// <summary>
        /// Returns a status instead of throwing, so callers must check it.
        /// </summary>
        public StatusDto DeleteBlockedDomainRule(int organizationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rules = scope.Repository<ExchangeBlockedDomainRule>();
                var blockedDomainRule = rules.FirstOrDefault(r => r.OrganizationId == organizationId);
                // Here the organization is looked up straight from the argument, so the rule and
                // the organization are checked independently.
                var organization = scope.Repository<Organization>().GetById(organizationId);
                if (blockedDomainRule == null || organization == null)
                    return Refused(Messages.Failure);
                var pdto = new BlockedDomainsRulePDto { OrganizationName = organization.SystemName, RuleName = blockedDomainRule.RuleName };
                // The Exchange removal runs before the stored row is deleted, and the method
                // reports Success once the delete commits.
                ExchangeOf(organization, pdto).RemoveOrganizationBlockedDomainsRule(pdto);
                rules.Delete(blockedDomainRule);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }
        }

        /// <summary>
        /// Switches the stored rule and the server's on or off.
        /// </summary>
        public StatusDto EnableDisableBlockedDomainRule(ExchangeBlockedDomainEnableDisableDto input)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var rules = scope.Repository<ExchangeBlockedDomainRule>();
                // A null input short-circuits both lookups to null, which leads to the refusal
                // below.
                var blockedDomainRule = input == null ? null : rules.FirstOrDefault(r => r.OrganizationId == input.OrganizationId);
                var organization = blockedDomainRule == null ? null : scope.Repository<Organization>().GetById(blockedDomainRule.OrganizationId);
                if (organization == null)
                    return Refused(input == null ? RuleCannotBeEmpty : Messages.Failure);
                var pdto = new BlockedDomainsRulePDto { OrganizationName = organization.SystemName, RuleName = blockedDomainRule.RuleName, Enabled = input.Enabled };
                var status = StatusOf(ExchangeOf(organization, pdto).EnableDisableOrganizationBlockedDomainsRule(pdto));
                // When Exchange refuses the change, its status is returned unchanged and the
                // stored rule keeps its old Enabled value.
                if (!status.IsSuccess)
                    return status;
                blockedDomainRule.Enabled = input.Enabled;
                blockedDomainRule.ModifiedBy = input.ApiUserId;
                rules.Update(blockedDomainRule);
                scope.Commit();
                // On success, the caller gets the status produced from the Exchange reply, not a
                // freshly built one.
                return status;
            }
        }

        /// <summary>
        /// Looks up the rule by organization id; null when it has none.
        /// </summary>
        public ExchangeBlockedDomainRuleDto GetBlockedDomainRuleDetails(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var blockedDomainRule = scope.Repository<ExchangeBlockedDomainRule>().FirstOrDefault(r => r.OrganizationId == organizationId);
                return blockedDomainRule == null ? null : ToDto(blockedDomainRule);
            }
        }

        /// <summary>
        /// Copies the rule fields and the organization's SystemName; Enabled is a separate argument
        /// so each caller decides the state sent to Exchange, whatever the input says.
        /// </summary>
        private static BlockedDomainsRulePDto ToPDto(ExchangeBlockedDomainRuleDto rule, Organization organization, bool enabled)
        {
            return new BlockedDomainsRulePDto
            {
                OrganizationName = organization.SystemName,
                RuleName = rule.RuleName,
                SentToScope = rule.SentToScope,
                FromAddressMatchesPatterns = rule.FromAddressMatchesPatterns,
                RejectMessageReasonText = rule.RejectMessageReasonText,
                Enabled = enabled
            };
        }

        /// <summary>
        /// Copies only the editable rule fields, including Enabled from the input; ids, owner and
        /// audit fields are left to the caller.
        /// </summary>
        private static void Fill(ExchangeBlockedDomainRule blockedDomainRule, ExchangeBlockedDomainRuleDto details)
        {
            blockedDomainRule.RuleName = details.RuleName;
            blockedDomainRule.SentToScope = details.SentToScope;
            blockedDomainRule.FromAddressMatchesPatterns = details.FromAddressMatchesPatterns;
            blockedDomainRule.RejectMessageReasonText = details.RejectMessageReasonText;
            blockedDomainRule.Enabled = details.Enabled;
        }

        /// <summary>
        /// Always marks the result successful; ApiUserId and the audit fields are not carried back.
        /// </summary>
        private static ExchangeBlockedDomainRuleDto ToDto(ExchangeBlockedDomainRule rule)
        {
            return new ExchangeBlockedDomainRuleDto
            {
                IsSuccess = true,
                BlockedDomainId = rule.BlockedDomainId,
                RuleName = rule.RuleName,
                SentToScope = rule.SentToScope,
                FromAddressMatchesPatterns = rule.FromAddressMatchesPatterns,
                RejectMessageReasonText = rule.RejectMessageReasonText,
                Enabled = rule.Enabled,
                OwnerId = rule.OwnerId,
                OrganizationId = rule.OrganizationId
            };
        }
    }
}
