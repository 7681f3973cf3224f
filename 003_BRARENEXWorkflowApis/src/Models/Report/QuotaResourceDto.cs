namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// One resource row of a quota report; AllocatedQty, SoldQty and UsedQty are separate counts.
    /// </summary>
    public class QuotaResourceDto
    {
        public int ResourceId { get; set; }
        public string ResourceName { get; set; }
        public string ResourceDisplayName { get; set; }
        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string ResourceComponent { get; set; }
        public bool IsComposite { get; set; }
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        public int Order { get; set; }
        public string RoleName { get; set; }
        public bool IsAllocated { get; set; }

        /// <summary>
        /// A measured quota of a quotable resource of an organization (-1 a server's own), kept by date.
        /// </summary>
        public int OrganizationId { get; set; }
        public int QuotableResourceId { get; set; }
        public double QuotaMb { get; set; }
        public int? QuotaPackageId { get; set; }
        public string UsageType { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime DateCreated { get; set; }
        public bool IsDeleted { get; set; }
    }
}
