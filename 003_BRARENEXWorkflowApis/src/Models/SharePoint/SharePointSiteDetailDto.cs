/*
 * Reports usage figures for one site alongside the inherited status members. Storage levels and
 * hits are ints, while bandwidth and usage percentage are decimals and can hold fractions.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSiteDetailDto : StatusDto
    {
        public int DatabaseStorageUsage { get; set; }
        public int StorageMaximumLevel { get; set; }
        public int StorageWarningLevel { get; set; }
        public decimal Bandwidth { get; set; }
        public int Hits { get; set; }
        public decimal UsagePercentage { get; set; }
    }
}
