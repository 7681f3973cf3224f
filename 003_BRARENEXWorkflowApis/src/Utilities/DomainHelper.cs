using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Utilities
{
    /// <summary>
    /// The services a domain is priced for.
    /// </summary>
    public enum ServiceTypes
    {
        DomainPurchase,
        DomainAnnualRenewal
    }

    /// <summary>
    /// A TLD's prices as the TLDs sold hold them.
    /// </summary>
    public static class DomainHelper
    {
        /// <summary>
        /// The price of a domain under the TLD (its name without the dot) for the service: its purchase
        /// price or its annual renewal price (the TLD's one-year registration or renewal price row, as the
        /// panel's TLD form keeps them, else the TLD's own price); 0 for a TLD not sold.
        /// </summary>
        public static double GetDomainPriceApi(string tld, int cultureId, int locationId, ServiceTypes serviceType)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var row = scope.Repository<DomainTLDs>().Where(t => !t.IsDeleted).FirstOrDefault(t => (t.TLDName ?? string.Empty).TrimStart('.') == tld);
                if (row == null)
                {
                    return 0;
                }
                bool isRenewal = serviceType == ServiceTypes.DomainAnnualRenewal;
                var yearPrice = scope.Repository<DomainTLDPrices>().Where(p => p.TLDId == row.TLDId && !p.IsDeleted && p.Year == 1 && p.IsRenewPrice == isRenewal).FirstOrDefault();
                return yearPrice != null ? yearPrice.Price : isRenewal ? row.RenewalPrice : row.Price;
            }
        }
    }

    /// <summary>
    /// Maps an object to another type through the profiles (Transactions/Profiles).
    /// </summary>
    public static class AutoMapperWrapper
    {
        public static TDestination MapObject<TSource, TDestination>(TSource source)
        {
            return Mapper.Map<TSource, TDestination>(source);
        }
    }

    public static class ResourceHelpers
    {
        /// <summary>
        /// The culture (language) id of the panel's default language.
        /// </summary>
        public const int DefaultCulture = 1;
    }
}
