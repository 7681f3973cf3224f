using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    /// <summary>
    /// Settings of one payment gateway: its address and the names the gateway uses for the card,
    /// billing and response values.
    /// </summary>
    public class GatewayDto : StatusDto
    {
        public int GatewayId { get; set; }

        [Required]
        public string GatewayName { get; set; }

        public bool IsActivated { get; set; }
        public bool IsConfigured { get; set; }
        public bool IsDefault { get; set; }

        [Required]
        public string GatewayUrl { get; set; }

        public bool IsHtml { get; set; }

        [Required]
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
        public int AmountMultiplier { get; set; }
        public string CurrencyCode { get; set; }
        public decimal MinCharge { get; set; }
        public string Description { get; set; }
        public bool AutoReturn { get; set; }
        public string ResponseAmount { get; set; }
        public string ResponseParserUrl { get; set; }
        public bool SendCountryCode { get; set; }
        public bool SendStateCode { get; set; }
        public bool IsHcInternal { get; set; }

        /// <summary>
        /// Null when the gateway has no custom variables.
        /// </summary>
        public IList<GatewayCustomVariableDto> GatewayCustomVariables { get; set; }

        public string AcceptedCreditCardTypes { get; set; }

        /// <summary>
        /// The credentials the gateway's API takes with each request.
        /// </summary>
        public string APIUserName { get; set; }
        public string APIPassword { get; set; }
        public string SharedSecret { get; set; }

        /// <summary>
        /// How the request is posted: "HTTPS" posts the form over TLS 1.2, anything else posts the
        /// text as it is.
        /// </summary>
        public string RequestPostMethod { get; set; }

        /// <summary>
        /// How the gateway's reply is read: the value that means success, and the keys of the
        /// success flag, the error code and the error description in the reply.
        /// </summary>
        public string CodeforResponseSuccess { get; set; }
        public string ResponseSuccessKeyParameter { get; set; }
        public string ErrorCodeKeyParameter { get; set; }
        public string ErrorDescriptionKeyParameter { get; set; }
    }
}
