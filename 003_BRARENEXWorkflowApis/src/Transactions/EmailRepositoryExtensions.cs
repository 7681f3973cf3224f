using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Emails;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The search of the sent-mail log: the emails that match the criteria the search sets (owner,
    /// template, part of the address or subject, type, sent before a date), newest first, one page
    /// of them, with the count of all that match.
    /// </summary>
    public static class EmailRepositoryExtensions
    {
        public static EmailSearchResult Search(this EmailRepository repository, EmailsSearchDto search)
        {
            var emails = repository.Where(e =>
                    (search.OwnerId == 0 || e.OwnerId == search.OwnerId)
                    && (search.EmailTemplateId == 0 || e.EmailTemplateId == search.EmailTemplateId)
                    && (string.IsNullOrEmpty(search.ToAddress) || (e.ToAddress ?? string.Empty).IndexOf(search.ToAddress, StringComparison.OrdinalIgnoreCase) >= 0)
                    && (string.IsNullOrEmpty(search.EMailSubject) || (e.EMailSubject ?? string.Empty).IndexOf(search.EMailSubject, StringComparison.OrdinalIgnoreCase) >= 0)
                    && (search.LessThanSentDate == default(DateTime) || e.DateSent < search.LessThanSentDate))
                .Where(e => string.IsNullOrEmpty(search.EmailType) || (e.EmailType != null && e.EmailType.EmailTypeName == search.EmailType))
                .OrderByDescending(e => e.DateAdded).ThenByDescending(e => e.EmailId)
                .ToList();

            var page = search.PageSize > 0
                ? emails.Skip((Math.Max(search.CurrentPage, 1) - 1) * search.PageSize).Take(search.PageSize).ToList()
                : emails;
            return new EmailSearchResult { DatabaseQueryObject = page, ResultCount = emails.Count };
        }
    }

    /// <summary>
    /// One page of the emails a search found, and how many it found in all.
    /// </summary>
    public class EmailSearchResult
    {
        public IList<Email> DatabaseQueryObject { get; set; }

        public int ResultCount { get; set; }
    }
}
