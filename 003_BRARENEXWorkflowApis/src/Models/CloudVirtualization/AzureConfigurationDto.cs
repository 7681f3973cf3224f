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

        /// <summary>
        /// How the Azure box is reached over SSH: "user,password,address,port".
        /// </summary>
        public string SshServerKey { get; set; }

        /// <summary>
        /// The platform image new machines are made from.
        /// </summary>
        public string PlatformImage { get; set; }

        /// <summary>
        /// The tenant's remote environment.
        /// </summary>
        public string Environment { get; set; }
    }
}
