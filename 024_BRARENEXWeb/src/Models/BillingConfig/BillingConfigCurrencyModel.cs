/*
 * Carries one billing configuration's currency settings: the owner, the chosen default and gateway
 * currency codes, the owner's default currency as code, text and symbol, an exchange rate, and the
 * currency list to choose from.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class BillingConfigCurrencyModel : TemplateModel
    {
        public int BillingConfigId { get; set; }

        public int OwnerId { get; set; }
        public int DefaultCurrency { get; set; }
        public int OwnerDefaultCurrency { get; set; }
        public string OwnerDefaultCurrencyString { get; set; }
        public string OwnerDefaultCurrencySymbol { get; set; }
        public int GatewayCurrency { get; set; }
        /// <summary>
        /// A plain decimal; nothing in this model ties it to a particular pair of the currencies
        /// above.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public Currency.CurrenciesModel Currencies { get; set; }

    }
}
