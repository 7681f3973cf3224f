/*
 * Holds a gateway's currency setting for editing. It covers the gateway and its currency, the
 * panel's default currency, and the validated exchange rate and commission.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.PaymentOptions;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Gateway
{
    // BRARENEX.Web.Constants (a namespace) would otherwise be found first.
    using Constants = BRARENEX.Web.Models.PaymentOptions.Constants;

    public class GatewayCurrencySettingModel : TemplateModel
    {
        [Required(ErrorMessage = Constants.REQUIRED_FIELD)]
        public int GatewayId { get; set; }
        public int GatewayCurrencyId { get; set; }
        public int PanelDefaultCurrencyId { get; set; }
        public string PanelDefaultCurrencyString { get; set; }
        public string PanelDefaultCurrencySymbol { get; set; }

        /// <summary>
        /// The display name gives the rate as default currency over gateway currency.
        /// </summary>
        [Display(Name = "Exchange Rate (Default Currency/Gateway Currency)")]
        [Required(ErrorMessage = Constants.REQUIRED_FIELD)]
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Range accepts 0 through 999.99 inclusive, so 999.99 passes and 1000 fails with
        /// NOT_VALID.
        /// </summary>
        [Display(Name = "Commission (Multiple of 0.01)")]
        [Required(ErrorMessage = Constants.REQUIRED_FIELD)]
        [Range(0, 999.99, ErrorMessage = Constants.NOT_VALID)]
        public decimal Multiplier { get; set; }

        public CurrenciesModel Currencies { get; set; }
    }
}
