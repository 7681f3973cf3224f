using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The federated domains of a Skype for Business server role, set on the role's server through its Skype
    /// endpoint; the outcome is a StatusId of StatusEnum.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        StatusDto InitAddFederatedSipDomain(SkypeFederatedDomainPDto domainDetails, ServerEndpoint endpoint);

        StatusDto InitDeleteFederatedSipDomain(string domainName, ServerEndpoint endpoint);
    }
}
