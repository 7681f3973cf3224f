/*
 * Form model for changing one user's credit limit and default discount, with localized
 * required-field messages on both values.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class UpdateUserBillingSettingsModel : TemplateModel
    {
        public int UserId { get; set; }

        /// <summary>
        /// Each attribute takes two strings: a resource group and a key.
        /// </summary>
        [LocalizedRequired("user-billing-settings", "JS2")]
        public decimal CreditLimit { get; set; }

        [LocalizedRequired("billing-profile", "JS20")]
        public decimal DefaultDiscount { get; set; }
    }
}
