using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Office 365 tenants behind the organizations kept, read from their roles' Office 365 agents.
    /// </summary>
    public class ProvisioningEndpoint
    {
        /// <summary>
        /// Reads the tenant of each Office 365 organization (orgId 0: all of them); refused naming the organizations
        /// whose tenant their agent does not hold.
        /// </summary>
        public StatusDto GetO365Resources(int orgId)
        {
            return IoC.ExecuteWithResolve(r =>
            {
                List<Organization> organizations;
                using (var scope = new UnitOfWorkScope())
                {
                    organizations = O365Organizations(scope, orgId);
                }
                var servers = r.Resolve<IServersTransaction>();
                var endpoints = r.Resolve<IEndpointsTransaction>();
                var missing = organizations.Where(o => GetO365Customer(servers, endpoints, o) == null).Select(o => o.SystemName).ToList();
                return missing.Any()
                    ? new StatusDto("Office 365 holds no tenant of " + string.Join(", ", missing) + ".")
                    : new StatusDto(organizations.Count + " Office 365 tenants read.", ActionStatus.Successful);
            });
        }

        /// <summary>
        /// The Office 365 organizations kept (orgId 0: all of them).
        /// </summary>
        internal static List<Organization> O365Organizations(UnitOfWorkScope scope, int orgId)
        {
            return scope.Repository<Organization>().Where(o => o.IsO365Organization && (orgId == 0 || o.OrganizationId == orgId)).ToList();
        }

        /// <summary>
        /// The organization's tenant as its role's Office 365 agent holds it; null when it holds none.
        /// </summary>
        internal static Office365OrganizationPDto GetO365Customer(IServersTransaction servers, IEndpointsTransaction endpoints, Organization organization)
        {
            var settings = new Office365CspSettingsPDto();
            var endpoint = OrganizationTransaction.Office365Of(servers, endpoints, servers.GetServerRoleDetails(organization.ServerRoleId), settings);
            return endpoint.GetCustomerDetails(new Office365OrganizationPDto { Settings = settings, CustomerId = organization.OrganizationMSOLId });
        }
    }
}
