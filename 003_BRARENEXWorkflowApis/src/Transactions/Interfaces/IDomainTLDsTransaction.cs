/*
 * Declares TLD list, add, read, update and delete operations; deletion takes the acting API user
 * id and returns a StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDomainTLDsTransaction
    {
        DomainTLDsDto GetAllDomainTLDs(DomainTLDSearchDto searchDto);
        DomainTLDDto AddTLD(DomainTLDDto tldDto);
        StatusDto DeleteTLD(int tldId, int apiUserId);
        DomainTLDDto GetTLDDetails(int tldId);
        DomainTLDDto UpdateTLD(DomainTLDDto tldDto);
    }
}
