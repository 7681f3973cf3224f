/*
 * Holds one payment gateway's settings for the gateway edit and list views: its name, URL and
 * kind, the card, billing, amount and response strings, and each owner's values for the gateway's
 * variables. Required values are checked by attributes that take their messages from the
 * "edit-gateway" text keys. Read-only properties turn stored values into display strings, and
 * StatusId and IsSystemGateway are views over IsActivated and IsHcInternal, so setting either
 * property of a pair changes the same state.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes;
using BRARENEX.Web.Models.Shared;
using static BRARENEX.Web.Common.Localizer;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Gateway
{
    public class GatewayModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        /// <summary>
        /// The error text is looked up under "edit-gateway" by key, here JS0; the other required
        /// values below use JS1 through JS5.
        /// </summary>
        [LocalizedRequired("edit-gateway", "JS0")]
        public string GatewayName { get; set; }

        /// <summary>
        /// A null name shows as an empty string, so views never get null here.
        /// </summary>
        public string GatewayNameString { get { return GatewayName ?? string.Empty; } }
        /// <summary>
        /// This gives the same text as GatewayNameString.
        /// </summary>
        public string GatewayNameWithImage { get { return GatewayName ?? string.Empty; } }
        /// <summary>
        /// An unconfigured gateway shows an empty cell rather than a localized "No".
        /// </summary>
        public string IsConfiguredString { get { return IsConfigured ? BRARENEX.Web.Common.Localizer.T("edit-gateway", "Yes") : string.Empty; } }

        /// <summary>
        /// StatusId reads and writes this flag: any nonzero status, for example 2, sets it to true,
        /// and StatusId then reads back as 1.
        /// </summary>
        public bool IsActivated { get; set; }

        public bool IsConfigured { get; set; }

        public bool IsDefault { get; set; }

        [LocalizedRequired("edit-gateway", "JS1")]
        public string GatewayUrl { get; set; }
    
        /// <summary>
        /// This flag picks the text key for GatewayTypeName: HtmlGateway when true, NonHtmlGateway
        /// when false.
        /// </summary>
        public bool IsHtml { get; set; }

        [LocalizedRequired("edit-gateway", "JS2")]
        public string CustomerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }

        public string CreditCardNo { get; set; }
        public string CreditCardType { get; set; }
        public string ExpDateFormat { get; set; }
        public string ExpDate { get; set; }
        public string CVV2 { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingState { get; set; }
        public string BillingCountry { get; set; }
        public string ZipCode { get; set; }
        public string BillingPhone { get; set; }
        public string BillingFax { get; set; }
        public string BillingEmail { get; set; }

        [LocalizedRequired("edit-gateway", "JS3")]
        public short DecimalPosition { get; set; }
        public string Amount { get; set; }
        public string Response { get; set; }
        public string ResponseApproval { get; set; }
        public string ResponseUrl { get; set; }
        public string TransactionId { get; set; }
        public string ItemName { get; set; }
        public string ItemNumber { get; set; }
        public string ExpiryMonth { get; set; }
        public string ExpiryYear { get; set; }

        [LocalizedRequired("edit-gateway", "JS4")]
        public int AmountMultiplier { get; set; }
        public string CurrencyCode { get; set; }

        [LocalizedRequired("edit-gateway", "JS5")]
        public decimal MinCharge { get; set; }
        public string Description { get; set; }
        public bool AutoReturn { get; set; }

        public string ResponseAmount { get; set; }
        public string ResponseParserUrl { get; set; }

        public bool SendCountryCode { get; set; }

        public bool SendStateCode { get; set; }
        public int GatewayId { get; set; }

        /// <summary>
        /// IsSystemGateway reads and writes this same value, so changing one changes the other.
        /// </summary>
        public bool IsHcInternal { get; set; }

        public IList<GatewayCustomVariableModel> GatewayCustomVariables { get; set; }
        public string AcceptedCreditCardTypes { get; set; }
        /// <summary>
        /// A null list of card types shows as an empty string.
        /// </summary>
        public string DisplayAcceptedCreditCards { get { return AcceptedCreditCardTypes ?? string.Empty; } }

        /// <summary>
        /// The kind of gateway as the lists show it: one the payer is sent to (HTML) or one the panel posts to.
        /// </summary>
        public string GatewayTypeName { get { return BRARENEX.Web.Common.Localizer.T("list-gateway", IsHtml ? "HtmlGateway" : "NonHtmlGateway"); } }

        /// <summary>
        /// Unlike the other display properties, this returns GatewayUrl unchanged, so a null URL
        /// stays null.
        /// </summary>
        public string GatewayURLValue { get { return GatewayUrl; } }

        /// <summary>
        /// Whether the gateway is activated, as a status: 1 activated, 0 not.
        /// </summary>
        public int StatusId { get { return IsActivated ? 1 : 0; } set { IsActivated = value != 0; } }

        /// <summary>
        /// The panel's own gateway (the back end's internal one), which its owners may not change.
        /// </summary>
        public bool IsSystemGateway { get { return IsHcInternal; } set { IsHcInternal = value; } }

        /// <summary>
        /// The owner the gateway was listed for (0 when none).
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// An owner's values of the gateway's variables.
        /// </summary>
        public List<GatewaySettingModel> GatewaySettings { get; set; }
    }
}
