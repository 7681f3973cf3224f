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

        /// <summary>
        /// Adds the domain; the domain as kept, or none when the add was refused.
        /// </summary>
        System.Collections.Generic.IList<SkypeFederatedDomainDto> AddFederatedDomain(SkypeFederatedDomainDto federatedDomainDto);

        /// <summary>
        /// Ends the federation with the domain on the endpoint it was added through.
        /// </summary>
        StatusDto DeleteFederatedDomain(DeleteSkypeFederatedDomainDto delFederatedDomainDto);

        /// <summary>
        /// The domains the server role's users are on, other than its own.
        /// </summary>
        System.Collections.Generic.IList<SkypeFederatedDomainDto> ListFederatedDomains(int serverRoleId);
    }
}
