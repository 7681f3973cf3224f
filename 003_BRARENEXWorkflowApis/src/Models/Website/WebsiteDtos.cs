/*
 * Plain data-transfer classes for website operations: an update request and its result, a paged
 * search filter, a file-listing request, an IP address holder and URL redirection settings. Most
 * extend the shared StatusDto or PaginationDto and so carry those base members too. None holds
 * logic; the classes only carry values between callers.
 */
using System;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    #region Update Objects

    public class WebsiteUpdateDto
    {
        public int WebsiteId { get; set; }

        public int CResourceId { get; set; }

        /// <summary>
        /// This flag and the feature flags below start as true, so an instance built without
        /// setting them has those options enabled.
        /// </summary>
        public bool IsNameBased { get; set; } = true;

        public bool PhpEnabled { get; set; } = true;

        public bool DotNetEnabled { get; set; } = true;

        public string PHPVersion { get; set; }

        public bool PerlEnabled { get; set; } = true;

        public bool ColdFusionEnabled { get; set; } = true;

        public bool StatsEnabled { get; set; } = true;

        public string IpAddress { get; set; }
    }

    /// <summary>
    /// Adds to StatusDto the affected website id and a ResourceQtyViolationReportDto.
    /// </summary>
    public class WebsiteAddUpdateResultDto : StatusDto
    {
        public int WebsiteId { get; set; }

        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }

    #endregion

    public class WebsiteSearchDto : PaginationDto
    {
        public string WebsiteName { get; set; }

        public string OwnerName { get; set; }

        /// <summary>
        /// Declared as int rather than bool; this class does not define what each value means.
        /// </summary>
        public int IsSubDomainSites { get; set; }

        public int IsNameBasedSites { get; set; }

        public int OwnerId { get; set; }

        public int ServerId { get; set; }

        public int SearchOperator { get; set; }

        /// <summary>
        /// Nullable, so a search can leave the date unset.
        /// </summary>
        public DateTime? SearchDate { get; set; }

        public bool ExactNameMatch { get; set; } = true;

        public bool OwnerOnlyWebsites { get; set; } = true;

        public string ServerName { get; set; }

        public string ProviderName { get; set; }

        public string Flag { get; set; }
    }

    public class WebsiteFilesSearchDto : StatusDto
    {
        public int WebsiteId { get; set; }

        public string BasePath { get; set; }

        /// <summary>
        /// Starts as true unless the caller sets it.
        /// </summary>
        public bool SkipFiles { get; set; } = true;
    }

    public class IPAddressDto : StatusDto
    {
        public string IPAddress { get; set; }
    }

    public class UrlRedirectionDto : StatusDto
    {
        public int WebsiteId { get; set; }

        public bool EnableRedirectUrl { get; set; }

        public string RedirectUrl { get; set; }

        public string ServerType { get; set; }

        public bool RedirectClientExact { get; set; }

        public bool RedirectClientBelow { get; set; }

        /// <summary>
        /// Unlike the update flags, these booleans take the language default of false.
        /// </summary>
        public bool RedirectClientPermanent { get; set; }

        public bool EnableDefaultDoc { get; set; }

        public string DefaultDoc { get; set; }
    }
}
