using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Queries.Exchange
{
    /// <summary>
    /// The Exchange lists the transactions read: each in a unit of work of its own.
    /// </summary>
    public static class ExchangeQueries
    {
        /// <summary>
        /// The journal rules kept, of one organization or owner when the search names one, a page
        /// of them with the count of all.
        /// </summary>
        public static ExchangeJournalRulesDto GetAllJournalRules(ExchangeJournalRuleSearchDto searchDto)
        {
            searchDto = searchDto ?? new ExchangeJournalRuleSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                var journalRules = scope.Repository<ExchangeJournalRule>()
                    .Where(r => (searchDto.OrganizationId == 0 || r.OrganizationId == searchDto.OrganizationId) && (searchDto.OwnerId == 0 || r.OwnerId == searchDto.OwnerId))
                    .OrderBy(r => r.JournalMailboxId).ToList();
                var page = searchDto.PageSize > 0 ? journalRules.Skip((System.Math.Max(searchDto.CurrentPage, 1) - 1) * searchDto.PageSize).Take(searchDto.PageSize) : journalRules;
                return new ExchangeJournalRulesDto
                {
                    IsSuccess = true,
                    TotalRecords = journalRules.Count,
                    JournalRules = page.Select(r => new ExchangeJournalRuleDto
                    {
                        IsSuccess = true,
                        JournalMailboxId = r.JournalMailboxId,
                        ResourceId = r.ResourceId,
                        ResourceName = r.ResourceName,
                        OrganizationName = r.OrganizationName,
                        AccountId = r.AccountId,
                        AccountName = r.AccountName,
                        JournalRuleName = r.JournalRuleName,
                        JournalingMailbox = r.JournalingMailbox,
                        MessageAddress = r.MessageAddress,
                        EnableJournalRule = r.IsEnabled ?? true,
                        IsEnabled = r.IsEnabled ?? true,
                        IsBlocked = r.IsBlocked,
                        OrganizationId = r.OrganizationId,
                        OwnerId = r.OwnerId,
                        ApiStatusCode = r.ApiStatusCode
                    }).ToList()
                };
            }
        }
    }
}
