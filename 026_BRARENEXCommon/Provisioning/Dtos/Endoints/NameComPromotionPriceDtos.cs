using System.Collections.Generic;

namespace BRARENEX.Common.Provisioning.Dtos.Endoints
{
    /// <summary>
    /// A registrar's promotion price request: one filter for each TLD, period and kind of price asked.
    /// </summary>
    public class NameComPromotionPriceRequestDto
    {
        public List<NameComRequestFilterByPricing> FilterByPricingArray { get; set; }
    }

    /// <summary>
    /// One filter of a promotion price request. PricingType: 0 registration, 2 transfer, 4 restore.
    /// </summary>
    public class NameComRequestFilterByPricing
    {
        public string Tld { get; set; }
        public int MinPeriod { get; set; }
        public int MaxPeriod { get; set; }
        public int PricingType { get; set; }
        public double MinPrice { get; set; }
        public double MaxPrice { get; set; }
    }

    /// <summary>
    /// The registrar's answer to a promotion price request: one result for each filter.
    /// </summary>
    public class NameComPromotionPriceResponseDto
    {
        public List<NameComPromotionsFilterResult> PromotionsFilterResult { get; set; }
    }

    public class NameComPromotionsFilterResult
    {
        public NameComPromotionPrice[] Prices { get; set; }
    }

    /// <summary>
    /// A TLD's promotion prices, in thousandths of the currency unit.
    /// </summary>
    public class NameComPromotionPrice
    {
        public string Tld { get; set; }
        public double? RegistrationPricingClassPrice { get; set; }
        public double? TransferPricingClassPrice { get; set; }
        public double? RestorePricingClassPrice { get; set; }
    }
}
