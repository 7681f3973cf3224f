using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for federated SIP domains of a Skype for Business server role.
    /// </summary>
    public interface ISkypeFederatedDomainTransaction
    {
        StatusDto AddFederatedSipDomain(SkypeFederatedDomainDto federatedDomainDto);

        StatusDto DeleteFederatedSipDomain(DeleteSkypeFederatedDomainDto delFederatedDomainDto);

        SkypeFederatedDomainListDto GetFederatedSipDomains(int serverRoleId);
    }
}
