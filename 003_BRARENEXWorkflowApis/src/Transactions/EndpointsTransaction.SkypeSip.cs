using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The SIP domains' endpoints, kept in skypeendpoint.
    /// </summary>
    public partial class EndpointsTransaction
    {
        public StatusDto AddSkypeEndpoint(SkypeEndpointDto skypeEndpoint)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<SkypeEndpoint>().Insert(new SkypeEndpoint
                {
                    ServerId = skypeEndpoint.ServerId,
                    SipDomain = skypeEndpoint.SipDomain,
                    Modality = skypeEndpoint.Modality,
                    DisplayName = skypeEndpoint.DisplayName,
                    UserName = skypeEndpoint.UserName,
                    ServerRole = skypeEndpoint.Type
                });
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public ServerRoleDto MapEndpointModelToServerRoleModel(SkypeEndpoint endpoint)
        {
            return new ServerRoleDto { ServerId = endpoint.ServerId, SystemName = endpoint.ServerRole, DisplayName = endpoint.DisplayName };
        }

        public StatusDto DeleteEndpoint(EndpointDeleteDto endpointDelete)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<SkypeEndpoint>().Delete(endpointDelete.EndpointId);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// Nothing is held between calls.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
