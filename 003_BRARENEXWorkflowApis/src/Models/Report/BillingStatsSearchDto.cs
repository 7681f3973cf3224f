/*
 * Carries the filters for a billing statistics search: user and owner, a from/to time window, a
 * set of billing ids and a target duration, plus several settings kept out of serialized form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Mvc.Async;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    public class BillingStatsSearchDto : StatusDto
    {
        public int UserId { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Serializers that honor IgnoreDataMember skip this property and the three after it.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }

        [IgnoreDataMember]
        public string Duration { get; set; }

        [IgnoreDataMember]
        public string ReportType { get; set; }

        [IgnoreDataMember]
        public int ReportDays { get; set; }
        public BillingStatsDuration ToDuration { get; set; }
        public List<int> BillingIds { get; set; }
        public DateTime? ToDateWithTime { get; set; }
        public DateTime? FromDateWithTime { get; set; }
    }
}
