/*
 * Carries TLD price data: each entry ties a TLD to a year, a price and a renewal flag, and a paged
 * model groups such entries with a record count.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Web;

#region DomainTLDPrice
namespace BRARENEX.Web.Models.DomainTLDs
{
    public class DomainTLDPriceModel : TemplateModel
    {
        public int TLDIdPriceId { get; set; }

        public int Year { get; set; }

        public double Price { get; set; }

        public string TLDName { get; set; }

        /// <summary>
        /// True marks the entry as a renewal price.
        /// </summary>
        public bool IsRenewPrice { get; set; }

        public int TLDId { get; set; }

        public int UserId { get; set; }
    }
}
#endregion

#region DomainTLDPrices
namespace BRARENEX.Web.Models.DomainTLDs
{
    public class DomainTLDPricesModel : PaginationModel
    {
        public IList<DomainTLDPriceModel> DomainTLDPrices { get; set; }

        public int TotalRecords { get; set; }
    }
}
#endregion
