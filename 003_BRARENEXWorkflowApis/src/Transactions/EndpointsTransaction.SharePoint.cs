using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Constants;
using BRARENEX.Workflow.Apis.Models.SharePointServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        /// <summary>
        /// The role id of the SharePoint servers (roles' row SPS).
        /// </summary>
        private const int SharePointRoleId = 6;

        /// <summary>
        /// The endpoints of the SharePoint section are the agent of the panel's first SharePoint server role.
        /// </summary>
        public ProvisioningEndpointDto GetEndpointBySectionAndName(string section, string name)
        {
            if (section != ConstEndpointSections.SharePoint2010)
            {
                throw new ArgumentException("No provisioning endpoints in the section " + section + ".", nameof(section));
            }
            using (var scope = new UnitOfWorkScope())
            {
                var role = scope.Repository<ServerRoles>().Where(r => r.RoleId == SharePointRoleId).OrderBy(r => r.ServerRoleId).FirstOrDefault()
                           ?? throw new InvalidOperationException("No SharePoint server role is set up for the endpoint " + name + ".");
                return new ProvisioningEndpointDto { Id = role.ServerRoleId, Section = section, Name = name, ServerIp = role.ServerIp };
            }
        }
    }
}
