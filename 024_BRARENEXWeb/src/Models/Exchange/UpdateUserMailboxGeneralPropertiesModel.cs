/*
 * Carries a user mailbox's general properties between the edit page and the controller, on top of
 * TemplateModel. It holds values the form posts back, such as names, addresses, the mailbox plan
 * and quota objects with their status flags. Alongside these it keeps Office 365 organization,
 * tenant and domain data, and lists of options for drop-downs. No checks or links between these
 * fields are made here.
 */
using System.Web.Mvc;
using System.Collections.Generic;
namespace BRARENEX.Web.Models.Exchange
{
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Models.Shared;

    public class UpdateUserMailboxGeneralPropertiesModel: TemplateModel
    {
        public int MailboxId { get; set; }

        /// <summary>
        /// Whether the page follows the change's job (the answer's JobId) until it is done.
        /// </summary>
        public bool IsAutoSync { get; set; }

        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public string OrganizationMSOLId { get; set; }

        public int Country { get; set; }

        /// <summary>
        /// UIHint makes MVC render GeneralProfile with the editor or display template named
        /// GeneralProfile instead of the default object template.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }

        public MailboxQuotaModel Archivequota { get; set; }
        public bool ArchivequotaStatus { get; set; }
        public string DomainAndDisplayName { get; set; }
        public string ExchangeAlias { get; set; }
        public bool IsOffice365User { get; set; }
        public bool IssueWarningQuotaStatus { get; set; }
        public bool MailboxLiveStatus { get; set; }
        public int MailboxPlanId { get; set; }
        /// <summary>
        /// Office365DomainAndDisplayNames and Office365TenantDomains are separate lists, and
        /// nothing here ties their entries together.
        /// </summary>
        public List<Office365DomainAndDisplayNameModel> Office365DomainAndDisplayNames { get; set; }
        /// <summary>The Office 365 organization's id; an Exchange organization posts it empty (kept empty, not null).</summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Office365OrganizationMSOLId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationUnit { get; set; }
        public MailboxQuotaModel Quota { get; set; }
        public string maildisplayname { get; set; }

        public List<BRARENEX.Web.Models.Organizations.TenantDomainModel> Office365TenantDomains { get; set; }

        public AcountType AcountType { get; set; }
        /// <summary>
        /// Option lists for drop-downs. SGlobalUserAccounts is typed as IEnumerable rather than
        /// List, so it may be a lazily built sequence.
        /// </summary>
        public List<SelectListItem> DatabaseCultures { get; set; }
        public List<ExgOrganizationServerModel> ExchangeServers { get; set; }
        public string OrganizationUnitCN { get; set; }
        public List<string> OrganizationUnitPath { get; set; }
        public string PrincipalName { get; set; }
        public IEnumerable<SelectListItem> SGlobalUserAccounts { get; set; }
        public string UserNameAndTenentDomain { get; set; }
        public string UserPrincipalName { get; set; }
    }
}
