/*
 * Carries an Azure server role's admin login, subscription, network and location; every property
 * is [Required], so validation rejects null, empty or whitespace-only values.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class MicrosoftAzure
    {
        [Required]
        public string AzureAdminName { get; set; }

        /// <summary>
        /// The password is the only property here marked [Encrypt]; the admin name is not.
        /// </summary>
        [Required]
        [Encrypt]
        public string AzureAdminPassword { get; set; }

        [Required]
        public string AzureSubscriptionId { get; set; }

        [Required]
        public string AzureNetworkResourceGroup { get; set; }

        [Required]
        public string AzureVirtualNetworkName { get; set; }

        [Required]
        public string AzureSubnetName { get; set; }

        [Required]
        public string AzureLocation { get; set; }

    }
}
