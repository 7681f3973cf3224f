/*
 * Carries one payment's data between the payment views and the back end, from user and billing
 * profile to card, cheque and gateway details. Besides plain settable values it exposes read-only
 * display strings that are computed on each read: amounts converted by ExchangeRate and rounded,
 * and names title-cased or looked up through PaymentHelper. If ExchangeRate is left at 0, the
 * converted amount strings show the amounts unconverted.
 */
namespace BRARENEX.Web.Models.Payment
{
    using BRARENEX.Common.Logging;
    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Gateway;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Models.User;
    using System;
    using System.Collections.Generic;

    public class PaymentModel : TemplateModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int SelectedProfileId { get; set; }

        public int PaymentId { get; set; }

        /// <summary>
        /// The gateway's reason of a declined card, as the back end's payment history gives it.
        /// </summary>
        public string Message { get; set; }
        public int BillingProfileId { get; set; }
        public string CreditCardType { get; set; }
        public string TransactionKey { get; set; }
        /// <summary>
        /// Looked up through PaymentHelper on every read, and only for a positive PaymentId; zero
        /// or a negative id gives an empty string. It does not read the settable TransactionKey.
        /// </summary>
        public string TransactionKeyString { get { return this.PaymentId > 0 ? PaymentHelper.GetTransactionKeyByPaymentId(this.PaymentId) : String.Empty; } }
        public string GatewayName { get; set; }
        /// <summary>
        /// Null or whitespace names give an empty string, so StringHelper.TitleCase only receives
        /// text.
        /// </summary>
        public string GatewayNameString { get { return !String.IsNullOrWhiteSpace(GatewayName) ? BRARENEX.Common.Helpers.StringHelper.TitleCase(GatewayName) : String.Empty; } }
        public BillingProfilesModel BillingProfiles { get; set; }
        public string PaymentGateway { get; set; }
        public decimal Arrears { get; set; }
        public decimal WalletAmount { get; set; }
        public decimal ExchangeRate { get; set; }
        public string ArrearsString { get { return ConvertCurrency(Arrears, UserId).ToString(); } }
        public int PaymentGatewayID { get; set; }
        public bool IsHtmlGateway { get; set; }

        [LocalizedRequired("billing-profile", "JS20")]
        private decimal amountToPay;
        /// <summary>
        /// Backed by amountToPay, the field that carries the required-value attribute; reads and
        /// writes pass straight through.
        /// </summary>
        public decimal AmountToPay { get { return amountToPay; } set { amountToPay = value; } }
        public string AmountToPayUserCurrency { get { return ConvertCurrency(this.AmountToPay, UserId).ToString(); } }
        /// <summary>
        /// Unlike AmountToPayUserCurrency, this is neither converted nor rounded, so 2.345 stays
        /// 2.345.
        /// </summary>
        public string AmountToPayOwnerCurrency { get { return Convert.ToString(this.AmountToPay); } }
        public string CreditCardNo { get; set; }
        public string Cvv2 { get; set; }
        public string PaymentTypeName { get; set; }
        public DateTime DateAdded { get; set; }

        public string CreditCardTypeName { get; set; }
        public string CreditCardTypeNameString { get { return GetCreditCardTypeName(this.CreditCardTypeName); } }
        public string PaymentTypeNameString { get { return PaymentHelper.GetPaymentProcessName(this.PaymentTypeName); } }

        public string ChequeNo { get; set; }        
        public string BankName { get; set; }        
        public string AccountNo { get; set; }        
        public string RoutingNo { get; set; }
        public string PanelUrl { get; set; }
        public IList<GatewayCustomVariableModel> GatewayVariables { get; set; }
        public bool BillingDashboardFlag { get; set; }
        public bool CustomerReportFlag { get; set; }

        /// <summary>
        /// An amount of the owner's currency in the currency of the user the model is for, at the user's exchange
        /// rate (ExchangeRate, none when it is 0), to two places.
        /// </summary>
        private decimal ConvertCurrency(decimal amount, int userId)
        {
            // decimal.Round rounds half to even by default. With no rate, 2.345 becomes 2.34, not
            // 2.35. With a rate of 1.5, 10.005 gives 15.0075, which rounds to 15.01.
            return decimal.Round(ExchangeRate > 0 ? amount * ExchangeRate : amount, 2);
        }

        /// <summary>
        /// A card type's name as it is shown (title case); empty for none.
        /// </summary>
        private static string GetCreditCardTypeName(string creditCardTypeName)
        {
            return string.IsNullOrWhiteSpace(creditCardTypeName) ? String.Empty : BRARENEX.Common.Helpers.StringHelper.TitleCase(creditCardTypeName);
        }
    }
}
