/*
 * Carries one user's balance, credit limit, allowed purchase limit and default discount. It is a
 * plain data holder with no rules linking these values.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.BillingConfig
{
    public class PurchaseLimitModel : TemplateModel
    {
        public int UserId
        {
            get;
            set;
        }
        public decimal CurrentBalance
        {
            get;
            set;
        }
        public decimal CreditLimit
        {
            get;
            set;
        }
        public decimal AllowedPurchaseLimit
        {
            get;
            set;
        }
        public decimal DefaultDiscount
        {
            get;
            set;
        }
    }
}
