/*
 * Bundles an IaaS configuration with the selected virtualization server type and integer server
 * and role ids, which stay 0 when unset.
 */
using BRARENEX.Workflow.Apis.Models.Iaas;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class IaasServerRole 
	{
        public IaasConfigsDto IaasConfig { get; set; }

        public string SelectedVirtualizationServerType { get; set; }
        public int ServerId { get; set; }
        public int RoleId { get; set; }
	}
}
