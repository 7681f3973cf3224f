using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The line URIs of a Skype for Business server role, kept in the pool of the role's server through its
    /// Skype endpoint; the outcome is a StatusId of StatusEnum, what is read is in StatusMessage (JSON).
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        StatusDto InitAddLineUri(SkypeLineUriPDto uriDetails, ServerEndpoint endpoint);

        StatusDto InitGetUserDetails(string lineUri, ServerEndpoint endpoint);

        StatusDto InitGetCsUserDetails(string lineUri, ServerEndpoint endpoint);

        StatusDto InitSetUserEmergencyLocation(SkypeLineUriPDto uriDetails, ServerEndpoint endpoint);

        StatusDto InitGetLineUriDetails(string lineUri, ServerEndpoint endpoint);

        int InitConnections(ServerEndpoint endpoint);

        StatusDto InitDeleteLineUri(string lineUri, ServerEndpoint endpoint);

        StatusDto InitAssignLineUri2User(AssignLineUriDto assignUri, ServerEndpoint endpoint);
    }
}
