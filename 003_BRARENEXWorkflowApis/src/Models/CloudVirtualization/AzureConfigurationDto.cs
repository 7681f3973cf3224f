namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    /// <summary>
    /// Azure account credentials and the network placement used for new machines.
    /// </summary>
    public class AzureConfigurationDto : Shared.StatusDto
    {
        public string AzureAdminName { get; set; }
        public string AzureAdminPassword { get; set; }
        public string TenantId { get; set; }
        public string AzureNetworkResourceGroup { get; set; }
        public string AzureVirtualNetworkName { get; set; }
        public string AzureSubnetName { get; set; }
        public string AzureLocation { get; set; }
        public string AzureSubscriptionId { get; set; }
    }
}
