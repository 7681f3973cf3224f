namespace BRARENEX.Workflow.Apis.Models.Organization
{
    /// <summary>
    /// An Office 365 subscription SKU (an offer of the partner's catalogue kept by an owner) and the package
    /// (resource) it is sold as.
    /// </summary>
    public class O365SubscriptionSkuDto
    {
        public string SkuId { get; set; }
        public string SkuName { get; set; }
        public int ResourceId { get; set; }
        public int OwnerId { get; set; }

        /// <summary>
        /// 1: licensed per user; 2: usage based.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Where the customers manage the SKU's licences (none when the catalogue gives none).
        /// </summary>
        public string LicensingportalURL { get; set; }
    }
}
