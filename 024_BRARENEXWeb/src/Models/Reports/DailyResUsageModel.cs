/*
 * Groups one resource's descriptive fields with its list of per-day usage entries, forming one
 * element of a daily usage report.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    public class DailyResUsageModel
    {

        public DailyResUsageModel()
        {
        }

        public string ResourceName { get; set; }

        public string ResourceDisplayName { get; set; }

        public string RoleName { get; set; }

        public string ProviderName { get; set; }

        public string ResourceType { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public List<DailyUsageModel> Usage { get; set; }
    }
}
