/*
 * Holds ids, an amount, cheque and bank details and a currency code on TemplateModel; AmountToPay
 * is the one property with a validation attribute.
 */
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Payment
{
    public class RegisterPaymentModel : TemplateModel
    {
        public int OwnerId { get; set; }

        public int UserId { get; set; }

        public int PaymentTypeId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// AmountToPay is a non-nullable decimal, so an unset value reads as 0 rather than null.
        /// </summary>
        [LocalizedRequired("billing-profile", "JS20")]
        public decimal AmountToPay { get; set; }

        public string ChequeNo { get; set; }

        public string BankName { get; set; }

        public string AccountNo { get; set; }

        public string RoutingNo { get; set; }

        public string DefaultCurrencyCode { get; set; }
    }
}
