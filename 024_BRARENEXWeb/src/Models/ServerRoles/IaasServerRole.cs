/*
 * Carries an IaaS server role's data: a domain username, configuration, server and role ids, and a
 * SelectList of virtualization server types beside a selected type.
 */
using BRARENEX.Web.Models.Iaas;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class IaasServerRole
    {
        public string DomainUsername { get; set; }
        public IaasConfigsModel IaasConfig { get; set; }

        public string SelectedVirtualizationServerType { get; set; }

        public bool ProviderEnabled { get; set; } = true;

        public SelectList VirtualizationServerTypes { get; set; }

        public int ServerId { get; set; }

        public int RoleId { get; set; }
    }
}
