namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// Consumed amount of one role, resource and provider combination.
    /// </summary>
    public class ConsumedQuotaResourceDto
    {
        public string RoleName { get; set; }
        public string ResourceName { get; set; }
        public string ResourceDisplayName { get; set; }
        public string ProviderName { get; set; }
        public string ResourceType { get; set; }
        public int Quantity { get; set; }
    }
}
