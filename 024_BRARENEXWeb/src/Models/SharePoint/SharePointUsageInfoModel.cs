/*
 * Holds storage, bandwidth, hit and usage-percentage figures for one SharePoint site, for a
 * templated view.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointUsageInfoModel : TemplateModel
    {
        public int DatabaseStorageUsage { get; set; }
        public int StorageMaximumLevel { get; set; }
        public int StorageWarningLevel { get; set; }
        public Decimal Bandwidth { get; set; }
        public int Hits { get; set; }
        public Decimal UsagePercentage { get; set; }
        public String SiteName { get; set; }
        public int SPSiteId { get; set; }
        /// <summary>
        /// This string sits beside the integer StorageMaximumLevel, and nothing here keeps the two
        /// values in step.
        /// </summary>
        public string StorageMaxLevel { get; set; }
    }
}
