/*
 * Carries the filters for a period-by-period billing search for one user and owner, along with
 * resource names and lookup lists of data-layer accounts and billing reports that are kept out of
 * serialized form.
 */
using System.Collections.Generic;
using BRARENEX.DAL.Entities;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class BillingStatsSearchDurationWiseDto : StatusDto
    {
        public int UserId { get; set; }
        /// <summary>
        /// Unlike Flag in BillingStatsSearchDto, this one has no IgnoreDataMember, so it is
        /// serialized.
        /// </summary>
        public string Flag { get; set; }

        [IgnoreDataMember]
        public string Duration { get; set; }

        [IgnoreDataMember]
        public string ReportType { get; set; }

        [IgnoreDataMember]
        public int ReportDays { get; set; }

        [IgnoreDataMember]
        public string ResourceName { get; set; }

        [IgnoreDataMember]
        public string ResourceDisplayName { get; set; }
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public List<Account> HCPAccounts { get; set; }
        [IgnoreDataMember]
        public List<BillingReports> HCPBillingReports { get; set; }
    }
}
