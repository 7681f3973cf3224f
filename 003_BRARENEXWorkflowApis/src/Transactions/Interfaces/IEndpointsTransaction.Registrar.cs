using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos.Endoints;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.DomainTLDs;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The domain registrar's side: the TLDs it sells and their prices.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// Has the registrar price the TLD named.
        /// </summary>
        StatusDto AddDomainPrices(DomainTLDPriceDto priceDto);

        /// <summary>
        /// Has the registrar stop pricing the TLD.
        /// </summary>
        StatusDto DeleteDomainTLD(DomainTLDs tld);

        /// <summary>
        /// The registrar's price of one year's registration of a domain under the TLD.
        /// </summary>
        DomainTLDPriceDto GetTLDPrices(string tld);

        /// <summary>
        /// The registrar's promotion prices for each filter of the request.
        /// </summary>
        Task<NameComPromotionPriceResponseDto> GetPromotionsPrices(NameComPromotionPriceRequestDto requestDto);
    }
}
