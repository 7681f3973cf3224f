using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A payment gateway: where requests are posted, under which form field names each value of a
    /// payment is sent (CustomerId, CreditCardNo, Amount, …) and how its reply tells success.
    /// </summary>
    public class Gateway : BusinessBaseObject
    {
        public int GatewayId { get; set; }
        public bool IsActivated { get; set; }
        public string GatewayName { get; set; }
        public string GatewayUrl { get; set; }
        public bool IsHtml { get; set; }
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
        public string AcceptedCreditCardTypes { get; set; }
        public string APIUserName { get; set; }
        public string APIPassword { get; set; }
        public string SharedSecret { get; set; }
        public string RequestPostMethod { get; set; }
        public string CodeforResponseSuccess { get; set; }
        public string ResponseSuccessKeyParameter { get; set; }
        public string ErrorCodeKeyParameter { get; set; }
        public string ErrorDescriptionKeyParameter { get; set; }
    }
}
