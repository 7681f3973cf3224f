using System.Collections.Generic;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Trigges;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The endpoints of a directory object's triggers.
    /// </summary>
    public partial class EndpointsTransaction
    {
        public IList<TriggerEndpointDto> Retrieve(int resourceId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var record = scope.Repository<ActiveDirectoryObject>().GetById(resourceId);
                var organization = record == null ? null : scope.Repository<Organization>().GetById(record.OrganizationId);
                return organization == null
                    ? new List<TriggerEndpointDto>()
                    : new List<TriggerEndpointDto> { new TriggerEndpointDto { EndpointId = organization.ServerRoleId, OrganizationId = organization.OrganizationId } };
            }
        }
    }
}
