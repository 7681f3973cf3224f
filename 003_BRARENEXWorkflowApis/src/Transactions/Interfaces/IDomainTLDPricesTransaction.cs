/*
 * Declares one read: all TLD prices matching a TLD search.
 */
using BRARENEX.Workflow.Apis.Models.DomainTLDs;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IDomainTLDPricesTransaction
    {
        DomainTLDPricesDto GetTLDAllPrices(DomainTLDSearchDto searchDto);
    }
}
