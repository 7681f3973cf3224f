using System;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IEndpointsTransaction : IDisposable
    {
        /// <summary>
        /// Adds a SIP domain's endpoint for one modality on a pool's server.
        /// </summary>
        StatusDto AddSkypeEndpoint(SkypeEndpointDto skypeEndpoint);

        ServerRoleDto MapEndpointModelToServerRoleModel(SkypeEndpoint endpoint);

        StatusDto DeleteEndpoint(EndpointDeleteDto endpointDelete);
    }
}
