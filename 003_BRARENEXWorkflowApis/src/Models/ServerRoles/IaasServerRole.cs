using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Data.Models;
using BRARENEX.Workflow.Services.Contracts;
using BRARENEX.Workflow.Amazon.Iaas.Amazon;
using BRARENEX.Workflow.Amazon.Iaas.AzureProvider;
using BRARENEX.Workflow.Amazon.Iaas.GenericCloudProvider;
using System.Web;
using BRARENEX.Provisioning.Endpoints.Enums;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    /// <summary>
    /// Cloud infrastructure role settings, linking an IaasConfigsDto to a server and role by their
    /// numeric ids.
    /// </summary>
    public class IaasServerRole 
	{
        public IaasConfigsDto IaasConfig { get; set; }

        public string SelectedVirtualizationServerType { get; set; }
        public int ServerId { get; set; }
        public int RoleId { get; set; }
	}
}
