using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The organization's SIP domain with the name, or null.
        /// </summary>
        SkypeSipDomainDto GetSipDomainByName(string sipDomainName, int organizationId);

        /// <summary>
        /// Runs the add of the organization's SIP domain, tracked by the transaction id; a refusal comes back in Message.
        /// </summary>
        SkypeSipDomainDto Add(SkypeSipDomainDto sipDomainDto, int organizationId, string transactionId);

        SkypeSipDomainListDto Search(SkypeSipDomainSearchDto searchDetails, int organizationId, List<int> dataCenterIds);

        bool IsSipDomainBelongsToOrg(int sipDomainId, int organizationId);

        /// <summary>
        /// The SIP domain with the data centers it is on, or null.
        /// </summary>
        SkypeSipDomainDto GetSipDomainById(int sipDomainId);

        /// <summary>
        /// The managed data centers by id, with their names.
        /// </summary>
        Dictionary<string, string> GetAllManagedDataCenter();

        /// <summary>
        /// Runs the delete of the SIP domain that the transaction tracks.
        /// </summary>
        void QueueSipDomainJob(Guid sipTrackId, int sipDomainId, int organizationId);

        /// <summary>
        /// The users of a bulk list whose SIP domain is one of the organization's (feasible) and the others (rejected).
        /// </summary>
        SkypeBulkUsersListDto IsSipDomainOrgAvailableForUsers(SkypeBulkUsersFeasibilityDto input);

        /// <summary>
        /// The SIP domains a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        IList<SkypeSipDomainDto> SipDomains { get; set; }

        /// <summary>
        /// Load every SIP domain, or the organization's, into SipDomains.
        /// </summary>
        IList<SkypeSipDomainDto> GetAllSkypeSipDomains();
        IList<SkypeSipDomainDto> GetSkypeSipDomainsForOrg(int organizationId);
    }
}
