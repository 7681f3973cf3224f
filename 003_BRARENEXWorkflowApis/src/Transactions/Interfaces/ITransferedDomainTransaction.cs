/*
 * Declares listing, adding, fetching and deleting transferred domains. Deletion takes the acting
 * API user's id along with the transfer's id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ITransferedDomainTransaction
    {
        TransferedDomainsDto GetAllTransferedDomains(TransferedDomainSearchDto searchDto);

        TransferedDomainDto AddTransferedDomain(TransferedDomainDto inputDto);

        TransferedDomainDto GetTransferedDomainDetails(int domainId);

        StatusDto DeleteTransferedDomain(int transferId, int apiUserId);
    }
}
