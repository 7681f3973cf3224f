using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for Skype for Business SIP domains.
    /// </summary>
    public interface ISkypeSipDomainTransaction
    {
        /// <summary>
        /// The server role details say which Skype server role the domain is added on.
        /// </summary>
        SkypeSipDomainDto AddSipDomain(SkypeSipDomainDto sipDomainDto, ServerRoleDto serverRoleDetails);

        SkypeSipDomainListDto ListSipDomains(SkypeSipDomainSearchDto searchDetails);

        SkypeSipDomainDto GetSipDomainDetails(int sipDomainId);

        StatusDto DeleteSipDomain(SkypeSipDomainDeleteDto deleteSipDomain);
    }
}
