/*
 * Carries Azure settings for a CSP setup (admin name and password, tenant ID, and network resource
 * group, virtual network and subnet names) plus the status fields inherited from StatusDto.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class CspSettingsForAzureDto : StatusDto
    {
        public string AzureAdminName { get; set; }
        public string AzureAdminPassword { get; set; }
        public string TenantId { get; set; }
        public string AzureNetworkResourceGroup { get; set; }
        public string AzureVirtualNetworkName { get; set; }
        public string AzureSubnetName { get; set; }
    }
}
